/*
 * Spins a projectile at angular velocity RS. Each frame it moves sideways with the player's static
 * posX and downward at a fixed rate.
 */
using UnityEngine;

public class FierBig_Script : MonoBehaviour {

	public float speed;
	public float RS;

	private Rigidbody2D rb2D;

	public player_Script ShepPlayer;

	void Start () {
		rb2D = GetComponent<Rigidbody2D>();
		GetComponent<Rigidbody2D>().angularVelocity = RS;
		ShepPlayer = FindObjectOfType<player_Script>();
	}
	

	void Update () {
		rb2D.velocity = Vector2.down * speed;

		// The final velocity is (2 × posX, -2). For example, posX 1.5 gives (3, -2), whatever
		// speed is set.
		rb2D.velocity = new Vector2 (player_Script.posX,Vector2.down.y) * 2;

	}
}
