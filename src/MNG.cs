/*
 * Draws the in-game HUD: the current score, a menu toggle that pauses the game, and Replay or Main
 * Menu buttons after a loss. Each frame it compares the shared score with the best score in
 * PlayerPrefs "Score" and saves it when it is higher.
 */
using UnityEngine;
using UnityEngine.SceneManagement;  

public class MNG : MonoBehaviour {

	// Use this for initialization
	public GUISkin Skin;
	/// <summary>
	/// Static, so its value survives scene loads. The main menu's Play button clears it so the next
	/// run is not paused.
	/// </summary>
	public static bool Menu;
	 
	private int ScoreData;
	void Start () {
		// GetInt returns 0 when "Score" has never been saved, so the first run's positive scores
		// become the best score.
		ScoreData = PlayerPrefs.GetInt ("Score");
	}
	

	// Update is called once per frame
	void Update () {
		// Writes only when the current score beats the best one, so a lower run never lowers the
		// stored value.
		if(ScoreData<SharedValeo_Script.totalscor){
			ScoreData = SharedValeo_Script.totalscor;
			PlayerPrefs.SetInt ("Score", ScoreData);
		}
	}

	void OnGUI () {
		GUI.skin = Skin;
		// Screen.width/2 - 75 centres the 150-wide label.
		GUI.Label(new Rect (Screen.width/2 - 75, 10, 150, 50), SharedValeo_Script.totalscor.ToString("0"),Skin.GetStyle("Score")  );

		if (GUI.Button(new Rect (10, 10, 50, 50), string.Empty , Skin.GetStyle("Button Menu"))) {
			if(Menu)
			{
				Menu = false;
			}else{
				Menu = true;
			}
		}
		if (Menu) {
			// This runs on every GUI pass: timeScale 0 freezes physics and scaled-time waits while
			// the menu is open, and the else branch sets it back to 1.
			Time.timeScale = 0;
			if (GUI.Button(new Rect (Screen.width/2 - 75, Screen.height/2 - 25 - 50, 150, 50), "Main Menu" , Skin.GetStyle("Button"))) {
				SceneManager.LoadScene("Main_Fier");
			}
			if (GUI.Button(new Rect (Screen.width/2 - 75, Screen.height/2 - 25 + 50, 150, 50), "Exit" , Skin.GetStyle("Button"))) {
				Application.Quit();
			}
		} else
			Time.timeScale = 1;

		if (player_Script.Lost) {
			if (GUI.Button(new Rect (Screen.width/2 - 75, Screen.height/2 - 25 - 50, 150, 50), "Replay" , Skin.GetStyle("Button"))) {
				// Lost and the score are static, so both must be cleared before loading or the new
				// scene would start already lost.
				player_Script.Lost = false;
				SharedValeo_Script.totalscor = 0;
				SceneManager.LoadScene("seen_fire play");
			}
			if (GUI.Button(new Rect (Screen.width/2 - 75, Screen.height/2 - 25 + 50, 150, 50), "Main Menu" , Skin.GetStyle("Button"))) {
				player_Script.Lost = false;
				SceneManager.LoadScene("Main_Fier");
			}
		}
	}
}
