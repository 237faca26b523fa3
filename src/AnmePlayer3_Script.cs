/*
 * Moves an enemy toward a velocity taken from the player's position while the player is alive.
 * FixedUpdate then clamps the enemy inside the Boundaryanme3 rectangle. When an object tagged
 * "Fier Player" enters its trigger, it spawns the PEanme3 prefab at its own pose and destroys
 * itself. The score tiers reach every score below 100000; at 100000 or more, the velocity is left
 * as it was.
 */
using UnityEngine;

[System.Serializable]
public class Boundaryanme3
{
	/// <summary>
	/// Lower and upper limits that FixedUpdate applies to x (mixX, maxX) and y (mixY, maxY).
	/// </summary>
	public float mixX;
	public float maxX;
	public float mixY;
	public float maxY;

}

public class AnmePlayer3_Script : MonoBehaviour {
	public float speed; 

	private Rigidbody2D rb2D;
	public player_Script playerShape;
	public Boundaryanme3 boundaryanme3;
	public GameObject PEanme3;

	void Start () {
		rb2D = GetComponent<Rigidbody2D>();
		// Found once at start, so a player_Script must already be in the scene. If
		// FindObjectOfType returns null, the velocity lines below throw when they read its
		// transform.
		playerShape = FindObjectOfType<player_Script>();
	}
	

	void Update () {
		// Once the shared Lost flag is set, the enemy stops tracking the player and falls at
		// speed.
		if (player_Script.Lost) {
			rb2D.velocity = Vector2.down * speed;
		} else if (SharedValeo_Script.totalscor <= 60) {
			rb2D.velocity = -1 * transform.up * 4f;
			// The velocity is the player's world position, read as a vector and scaled by speed.
			// For example, a player at (2, -3) with speed 0.5 gives (1, -1.5).
			rb2D.velocity = playerShape.transform.position * speed;
		} else if ((SharedValeo_Script.totalscor > 60)&&(SharedValeo_Script.totalscor <= 100)) {
			rb2D.velocity = -1 * transform.up * 5f;
			rb2D.velocity = playerShape.transform.position * speed;

		} else if ((SharedValeo_Script.totalscor > 100)&&(SharedValeo_Script.totalscor <= 150)) {
			rb2D.velocity = -1 * transform.up * 6f;
			rb2D.velocity = playerShape.transform.position * speed;

		} else if ((SharedValeo_Script.totalscor > 150)&&(SharedValeo_Script.totalscor <= 250)) {
			rb2D.velocity = -1 * transform.up * 7f;
			rb2D.velocity = playerShape.transform.position * speed;

		} else if ((SharedValeo_Script.totalscor > 250)&&(SharedValeo_Script.totalscor <= 500)) {
			rb2D.velocity = -1 * transform.up * 8f;
			rb2D.velocity = playerShape.transform.position * speed;

		} else if ((SharedValeo_Script.totalscor > 500)&&(SharedValeo_Script.totalscor < 100000)) {
			rb2D.velocity = -1 * transform.up * 9f;
			rb2D.velocity = playerShape.transform.position * speed;
		}

	}

	public void FixedUpdate(){
		// Runs at the physics rate and snaps the position back inside the bounds, whatever
		// velocity Update set.
		transform.position = new Vector2(Mathf.Clamp(transform.position.x, boundaryanme3.mixX, boundaryanme3.maxX),Mathf.Clamp(transform.position.y, boundaryanme3.mixY, boundaryanme3.maxY));
	}

	void OnTriggerEnter2D(Collider2D other) {


		// Only objects tagged exactly "Fier Player" count. Any other collider passes through
		// without effect.
		if (other.gameObject.tag == "Fier Player") {
			Instantiate (PEanme3, transform.position, transform.rotation);
			Destroy (gameObject);

		}
	}
}
