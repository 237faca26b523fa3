/*
 * Drives a projectile straight down each frame, with a speed tier picked from the shared score in
 * SharedValeo_Script.totalscor. Higher scores give faster shots.
 */
using UnityEngine;

public class AnmeFier2_Script : MonoBehaviour {
	public float speed; 

	private Rigidbody2D rb2D;

	void Start () {
		rb2D = GetComponent<Rigidbody2D>();
	}
	

	void Update () {
		// This base velocity stays only when the score is below 50 or at least 100000. Any tier
		// below replaces it.
		rb2D.velocity = Vector3.down * speed;

		// For example, a score of 75 fails this test and matches the next one, giving 5 units per
		// second along -transform.up.
		if (SharedValeo_Script.totalscor >= 50 && SharedValeo_Script.totalscor <= 60) {
			rb2D.velocity = -1 * transform.up * 4f;
		} else if ((SharedValeo_Script.totalscor > 60)&&(SharedValeo_Script.totalscor <= 100))
			rb2D.velocity = -1 * transform.up * 5f;
		else if ((SharedValeo_Script.totalscor > 100)&&(SharedValeo_Script.totalscor <= 150))
			rb2D.velocity = -1 * transform.up * 6f;
		else if ((SharedValeo_Script.totalscor > 150)&&(SharedValeo_Script.totalscor <= 250))
			rb2D.velocity = -1 * transform.up * 7f;
		else if ((SharedValeo_Script.totalscor > 250)&&(SharedValeo_Script.totalscor <= 500))
			rb2D.velocity = -1 * transform.up * 8f;
		else if ((SharedValeo_Script.totalscor > 500)&&(SharedValeo_Script.totalscor < 100000))
			rb2D.velocity = -1 * transform.up * 9f;
	}
}
