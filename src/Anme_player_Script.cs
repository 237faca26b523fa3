using UnityEngine;

/// <summary>
/// Enemy that moves down, fires on a fixed timer and needs several player hits to die.
/// </summary>
public class Anme_player_Script : MonoBehaviour {

	public float speed;

	private Rigidbody2D rb2D;
	public GameObject AnmeFier;
	public GameObject PEanmeplayer;

	public int Health;

	void Start () {
		rb2D = GetComponent<Rigidbody2D>();
		// First shot after one second, then one per second until the object is destroyed.
		InvokeRepeating ("FierLaser", 1f , 1f);

	}
	

	void Update () {
		// The base speed only holds below a score of 50; the tiers below overwrite it in the same
		// frame.
		rb2D.velocity = -1 * transform.up * speed;

		// Zero or below, so two hits in the same step that take Health past zero still destroy it,
		// as does a Health that starts at zero or below, on the first frame.
		if (Health <= 0)
			Destroy (gameObject);


		if (SharedValeo_Script.totalscor >= 50 && SharedValeo_Script.totalscor <= 60) {
			rb2D.velocity = -1 * transform.up * 1f;
		} else if ((SharedValeo_Script.totalscor > 60)&&(SharedValeo_Script.totalscor <= 100))
			rb2D.velocity = -1 * transform.up * 2f;
			else if ((SharedValeo_Script.totalscor > 100)&&(SharedValeo_Script.totalscor <= 150))
			rb2D.velocity = -1 * transform.up * 3f;
			else if ((SharedValeo_Script.totalscor > 150)&&(SharedValeo_Script.totalscor <= 250))
			rb2D.velocity = -1 * transform.up * 4f;
			else if ((SharedValeo_Script.totalscor > 250)&&(SharedValeo_Script.totalscor <= 500))
			rb2D.velocity = -1 * transform.up * 5f;
			else if ((SharedValeo_Script.totalscor > 500)&&(SharedValeo_Script.totalscor < 100000))
			rb2D.velocity = -1 * transform.up * 6f;
	}

	void FierLaser (){
		Instantiate(AnmeFier, transform.position, transform.rotation);
	}

	void OnTriggerEnter2D(Collider2D Other) {
		if (Other.tag == "Fier Player")
			Health--;


		// The explosion spawns here once, and Update does the Destroy on the next frame.
		if (Health == 0)
			Instantiate(PEanmeplayer ,transform.position , transform.rotation);
	}
}
