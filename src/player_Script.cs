/*
 * Drives the player's ship: a touch near the ship drags it, a repeating timer spawns shot prefabs
 * whose spread widens with the fire level, and trigger contacts either end the run or raise that
 * level. Start schedules Fire, FixedUpdate moves then clamps, and Update copies the position into
 * static fields. A hostile tag spawns the particle object, destroys both objects, sets Lost and
 * calls MNGAds.ShowVideoAd.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class player_Script : MonoBehaviour {
	Vector2 Movement;
	public float speed;
	/// <summary>
	/// Rewritten from the ship's x every frame in Update.
	/// </summary>
	public static float posX ;
	public FierPlayer_Script FierPlayer;
	public FierPlayer_Script FierPlayerUpR;
	public FierPlayer_Script FierPlayerUpL;
	public GameObject PanelReplay;
	public Boundary boundary;
	public GameObject particalPlayer;
	public float TimeRe;
	public float Re;
	public static bool Lost;
    /// <summary>
    /// Starts at 1 and each Power pickup adds one; Fire turns 1 to 5 into one to five shots.
    /// </summary>
    private int LevelFire=1;
	public static Vector2 VectorPlayer ;
	Touch Touch;

	void Start () {
		// First Fire call comes after TimeRe seconds, then one every Re seconds.
		InvokeRepeating ("Fire",TimeRe,Re);
	

	}
	// Update is called once per frame
	void Update () {
	
		VectorPlayer = transform.position;
		posX = transform.position.x;
	}
		void Fire(){

		if (LevelFire == 1) {Instantiate(FierPlayer,transform.position,transform.rotation);
			}
		if (LevelFire == 2) {
			Instantiate(FierPlayer,new Vector2(transform.position.x-0.2f,transform.position.y+0.5f),transform.rotation);
			Instantiate(FierPlayer,new Vector2(transform.position.x+0.2f,transform.position.y+0.5f),transform.rotation);
		}
		if (LevelFire == 3) {
			Instantiate(FierPlayer,new Vector2(transform.position.x-0.2f,transform.position.y+0.5f),transform.rotation);
			Instantiate(FierPlayer,new Vector2(transform.position.x,transform.position.y+0.5f),transform.rotation);
			Instantiate(FierPlayer,new Vector2(transform.position.x+0.2f,transform.position.y+0.5f),transform.rotation);
		}
		if (LevelFire == 4) {
			Instantiate(FierPlayerUpL,new Vector2(transform.position.x-0.1f,transform.position.y+0.6f),transform.rotation);
			Instantiate(FierPlayer,new Vector2(transform.position.x,transform.position.y+0.5f),transform.rotation);
			Instantiate(FierPlayerUpR,new Vector2(transform.position.x+0.1f,transform.position.y+0.6f),transform.rotation);

		}
		if (LevelFire == 5) {
			// Level 5 adds two angled outer shots set lower, at y+0.1, around the level-4 style
			// pattern.
			Instantiate(FierPlayerUpL,new Vector2(transform.position.x-0.5f,transform.position.y+0.1f),transform.rotation);
			Instantiate(FierPlayerUpL,new Vector2(transform.position.x-0.2f,transform.position.y+0.5f),transform.rotation);
			Instantiate(FierPlayer,new Vector2(transform.position.x,transform.position.y+0.5f),transform.rotation);
			Instantiate(FierPlayerUpR,new Vector2(transform.position.x+0.2f,transform.position.y+0.5f),transform.rotation);
			Instantiate(FierPlayerUpR,new Vector2(transform.position.x+0.5f,transform.position.y+0.1f),transform.rotation);

		}
		// A value of 6 or more fires nothing on this call and is set back to 5, so later calls use
		// the five-shot spread.
		if (LevelFire >= 6) {LevelFire = 5;
		}
	
	}
	void FixedUpdate(){
		Mov ();
		// Clamping after Mov keeps a touch-driven jump inside the boundary box.
		transform.position = new Vector2(Mathf.Clamp(transform.position.x,boundary.mixX,boundary.maxX),Mathf.Clamp(transform.position.y,boundary.mixY,boundary.maxY));
	}
	void Mov (){
		if (Input.touchCount > 0) {
			Touch = Input.GetTouch (0);
			Movement = Camera.main.ScreenToWorldPoint (Touch.position);
			// Only a touch within 2 units on both axes moves the ship; ship at (0,0) with touch at
			// (1.5,-1) lands at (1.5,0), while touch at (3,0) is ignored.
			if (Movement.x < transform.position.x + 2f) {if (Movement.x > transform.position.x - 2f) {
					if (Movement.y < transform.position.y + 2f) {if (Movement.y > transform.position.y - 2f) {
							transform.position = new Vector2 (Movement.x, Movement.y + 1);							


						}}}}}}
	void OnTriggerEnter2D(Collider2D other){
		// Any of these tags counts as a lethal hit.
		if (other.gameObject.tag=="fire_prev" || other.gameObject.tag=="Anme_player"|| other.gameObject.tag=="AnmeFier"|| other.gameObject.tag=="Anme_player1"|| other.gameObject.tag=="Anme_player2"|| other.gameObject.tag=="AnmeFier2" || other.gameObject.tag=="AnmePlayer3"|| other.gameObject.tag=="AnmeBig"|| other.gameObject.tag=="FierBig"

		 ) {
			Instantiate(particalPlayer,transform.position,transform.rotation);
			Destroy(other.gameObject);
			Lost=true;
			MNGAds.ShowVideoAd();
			MNGAds.ShowVideoAd();
			MNGAds.ShowVideoAd();
			MNGAds.ShowVideoAd();
			MNGAds.ShowVideoAd();
			Destroy (gameObject);

		}
		if (other.tag == "Power") {
			Destroy (other.gameObject);
			LevelFire++;
		}
	}
}
