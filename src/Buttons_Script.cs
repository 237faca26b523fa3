/*
 * UI button handlers that load scenes by name. StartGame and Replay also set the shared score back
 * to zero, so a new run starts from nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;  

public class Buttons_Script : MonoBehaviour {

	public void StartGame(){

		SceneManager.LoadScene("seen_fire play");
		SharedValeo_Script.totalscor = 0;
	}

	public void Replay(){
		SceneManager.LoadScene("seen_fire play");
		SharedValeo_Script.totalscor = 0;
	}

	public void StartAnmeBig(){
		SceneManager.LoadScene("Seen_player2");
	}

	public void ReplayAnmebig(){
		SceneManager.LoadScene("Main_Fier");
	}
}
