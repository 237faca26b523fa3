/*
 * Sets an enemy's downward velocity each frame. The base speed field is used below score 50; from
 * 50 up, six shared-score tiers set fixed speeds from 3 to 8.
 */
using UnityEngine;

public class Anme_player1_Script : MonoBehaviour {
	public float speed;
	private Rigidbody2D rb2D;

	void Start () {
		rb2D = GetComponent<Rigidbody2D>();
	}


	void Update () {
		// This fallback stays only when the score is under 50 or at least 100000.
		rb2D.velocity = Vector3.down * speed;

		// For example, a score of 120 reaches the 100 to 150 tier, giving 5 along -transform.up.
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
}
