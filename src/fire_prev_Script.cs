using UnityEngine;

/// <summary>
/// Falling hazard with its own score tiers.
/// </summary>
public class fire_prev_Script : MonoBehaviour {

	public float speed;
	private GameObject player;

	private Rigidbody2D rb2D;

	void Start () {
		rb2D = GetComponent<Rigidbody2D>();
	}
	

	void Update () {
		rb2D.velocity = Vector2.down * speed;
	// Ranges use >= so boundaries such as 60 fall in the lower tier. 150–250 repeats speed 8. The
	// last tier runs from 500 to 1000; above 1000 the base speed returns.
	if (SharedValeo_Script.totalscor >= 50 && SharedValeo_Script.totalscor <= 60) {
			rb2D.velocity = -1 * transform.up * 6f;
		} else if ((SharedValeo_Script.totalscor >= 60)&&(SharedValeo_Script.totalscor <= 100))
			rb2D.velocity = -1 * transform.up * 7f;
		else if ((SharedValeo_Script.totalscor >= 100)&&(SharedValeo_Script.totalscor <= 150))
			rb2D.velocity = -1 * transform.up * 8f;
		else if ((SharedValeo_Script.totalscor >= 150)&&(SharedValeo_Script.totalscor <= 250))
			rb2D.velocity = -1 * transform.up * 8f;
		else if ((SharedValeo_Script.totalscor >= 250)&&(SharedValeo_Script.totalscor <= 500))
			rb2D.velocity = -1 * transform.up * 9f;
		else if ((SharedValeo_Script.totalscor >= 500)&&(SharedValeo_Script.totalscor <= 1000))
			rb2D.velocity = -1 * transform.up * 10f;
	}
}
