/*
 * Draws the main menu with the title, the best score from PlayerPrefs, and Play and Exit buttons.
 * Each button plays its clip first. Play clears the shared menu and score state, then loads the
 * game scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;  

public class MainMenu : MonoBehaviour {
	public AudioClip ClipStart;
	public AudioClip ClipExit;
	private AudioSource source;
	public GUISkin Skin;
	/// <summary>
	/// Starts true and is cleared on the first Update, so the ad calls run only on the first frame.
	/// </summary>
	private bool Ad = true;
	// Use this for initialization
	void Start () {
		source = GetComponent<AudioSource>();
	}

	// Update is called once per frame
	void Update () {
		if (Ad) {
			Ad = false;
			MNGAds.ShowVideoAd();
			MNGAds.ShowVideoAd();
			MNGAds.ShowVideoAd();
			MNGAds.ShowVideoAd();
			MNGAds.ShowVideoAd();
		}
	}

	void OnGUI () {
		GUI.skin = Skin;
		GUI.Label(new Rect (Screen.width/2 - 75, Screen.height/2 - 25 - 180, 150, 50), "Space Fire",Skin.GetStyle("Label")  );

		// Reads the same "Score" key that MNG writes, and shows 0 if nothing has been saved.
		GUI.Label(new Rect (Screen.width/2 - 75, Screen.height/2 - 25 - 60, 150, 50), PlayerPrefs.GetInt("Score").ToString("0"),Skin.GetStyle("Score")  );

		if (GUI.Button(new Rect (Screen.width/2 - 75, Screen.height/2 - 25 + 60, 150, 50), "Play" , Skin.GetStyle("ButtonStart"))) {
			source.clip = ClipStart;
			source.Play();
			// MNG.Menu is static and may still be true from a paused run. Clearing it lets MNG set
			// timeScale back to 1 in the new scene.
			MNG.Menu = false;
			SharedValeo_Script.totalscor = 0;
			SceneManager.LoadScene("seen_fire play");
		}
		if (GUI.Button(new Rect (Screen.width/2 - 75, Screen.height/2 - 25 + 170, 150, 50), "Exit" , Skin.GetStyle("ButtonExit"))) {
			source.clip = ClipExit;
			source.Play();
			Application.Quit();
		}
	}
}
