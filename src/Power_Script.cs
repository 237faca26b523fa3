using UnityEngine;

public class Power_Script : MonoBehaviour {
	public float speed;
	Rigidbody2D rb2D;

	// Use this for initialization
	void Start () {
	
		rb2D = GetComponent<Rigidbody2D> ();
	}
	
	// Update is called once per frame
	void Update () {
	
		// Velocity is set again every frame, so the power-up falls at a steady speed whatever hits
		// it.
		rb2D.velocity = Vector2.down * speed;
	}
}
