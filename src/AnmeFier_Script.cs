/*
 * Moves a projectile down each frame at a speed that rises with SharedValeo_Script.totalscor, from
 * 2 up to 7 across six score tiers.
 */
using UnityEngine;

public class AnmeFier_Script : MonoBehaviour {
	public float speed; 

	private Rigidbody2D rb2D;

	void Start () {
		rb2D = GetComponent<Rigidbody2D>();
	}
	

	void Update () {
		// This is the fallback velocity, used only when no tier matches: a score below 50, or
		// 100000 and above.
		rb2D.velocity = Vector3.down * speed;

		// For example, a score of 200 skips the first three tests and matches the 150 to 250 tier,
		// which sets a velocity of 5 along -transform.up.
		if (SharedValeo_Script.totalscor >= 50 && SharedValeo_Script.totalscor <= 60) {
			rb2D.velocity = -1 * transform.up * 2f;
		} else if ((SharedValeo_Script.totalscor > 60)&&(SharedValeo_Script.totalscor <= 100))
			rb2D.velocity = -1 * transform.up * 3f;
		else if ((SharedValeo_Script.totalscor > 100)&&(SharedValeo_Script.totalscor <= 150))
			rb2D.velocity = -1 * transform.up * 4f;
		else if ((SharedValeo_Script.totalscor > 150)&&(SharedValeo_Script.totalscor <= 250))
			rb2D.velocity = -1 * transform.up * 5f;
		else if ((SharedValeo_Script.totalscor > 250)&&(SharedValeo_Script.totalscor <= 500))
			rb2D.velocity = -1 * transform.up * 6f;
		else if ((SharedValeo_Script.totalscor > 500)&&(SharedValeo_Script.totalscor < 100000))
			rb2D.velocity = -1 * transform.up * 7f;
	}
}
