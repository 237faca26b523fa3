/*
 * A player shot: Start launches it once, and a later set flag overrides an earlier one. When it
 * hits any of three enemy tags, it destroys itself and adds score to the shared total.
 */
using UnityEngine;

public class FierPlayer_Script : MonoBehaviour {
	public float speed;

	private Rigidbody2D rb2D;

	public bool Up;
	public bool UpR;
	public bool UpL;
	public int score;

	void Start () {
		rb2D = GetComponent<Rigidbody2D>();

		if (Up) {
			rb2D.velocity = Vector3.up * speed;
		}
		if (UpR) {
			// The diagonal (1, 1) has length √2, so a diagonal shot travels about 1.41 × speed.
			rb2D.velocity = new Vector3 (1,1,0) * speed;
		}
		if (UpL) {
			rb2D.velocity = new Vector3 (-1,1,0)* speed;
		} 
	}

	void Update () {

	}

	void OnTriggerEnter2D(Collider2D other){

		if (other.tag == "Anme_player" || other.gameObject.tag == "Anme_player2" || other.gameObject.tag == "AnmePlayer3") {
			Destroy (gameObject);
			SharedValeo_Script.totalscor += score;
		
		}
	}
}
