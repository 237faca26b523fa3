/*
 * Moves an enemy down at a speed tier taken from the shared score. Starting one second after
 * spawn, it fires a pair of AnmeFier2 projectiles every second. It spawns PEanme2 and destroys
 * itself when an object tagged "Fier Player" enters its trigger.
 */
using UnityEngine;

public class Anme_player2_Script : MonoBehaviour {
	public float speed;
	private Rigidbody2D rb2D;
	public GameObject AnmeFier2;
	public GameObject PEanme2;

	void Start () {
		rb2D = GetComponent<Rigidbody2D>();
		// The first volley comes one second after Start and then one each second. The repeating
		// invoke ends when this object is destroyed.
		InvokeRepeating ("FierLaser2", 1f , 1f);
	}

	void Update () {
		// This base speed holds only below a score of 50 or at 100000 and above. For example, at a
		// score of 300 the 250 to 500 tier sets 7.
		rb2D.velocity = Vector3.down * speed;


		if (SharedValeo_Script.totalscor >= 50 && SharedValeo_Script.totalscor <= 60) {
			rb2D.velocity = -1 * transform.up * 3f;
		} else if ((SharedValeo_Script.totalscor > 60)&&(SharedValeo_Script.totalscor <= 100))
			rb2D.velocity = -1 * transform.up * 4f;
		else if ((SharedValeo_Script.totalscor > 100)&&(SharedValeo_Script.totalscor <= 150))
			rb2D.velocity = -1 * transform.up * 5f;
		else if ((SharedValeo_Script.totalscor > 150)&&(SharedValeo_Script.totalscor <= 250))
			rb2D.velocity = -1 * transform.up * 6f;
		else if ((SharedValeo_Script.totalscor > 250)&&(SharedValeo_Script.totalscor <= 500))
			rb2D.velocity = -1 * transform.up * 7f;
		else if ((SharedValeo_Script.totalscor > 500)&&(SharedValeo_Script.totalscor < 100000))
			rb2D.velocity = -1 * transform.up * 8f;
	}

	void FierLaser2 (){
		// The two shots spawn 0.2 units either side of the enemy's centre and 0.5 units below it,
		// with the enemy's rotation.
		Instantiate(AnmeFier2, new Vector2(transform.position.x+0.2f, transform.position.y-0.5f) , transform.rotation);
		Instantiate(AnmeFier2, new Vector2(transform.position.x-0.2f, transform.position.y-0.5f) , transform.rotation);

	}

	void OnTriggerEnter2D(Collider2D other) {


		// A hit from any "Fier Player" object kills the enemy at once, with no health count.
		if (other.gameObject.tag == "Fier Player") {
			Instantiate (PEanme2, transform.position, transform.rotation);
			Destroy (gameObject);

		}
	}
}
