/*
 * Initializes Unity Ads once if they are not already running. ShowVideoAd shows an ad only when
 * IsReady reports one is available, and otherwise does nothing.
 */
using UnityEngine;
using UnityEngine.Advertisements;


public class MNGAds : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if (!Advertisement.isInitialized) {
			Advertisement.Initialize("YOUR_GAME_ID");
		}
	}

	public static void ShowVideoAd(){
		if (Advertisement.IsReady()) {
			Advertisement.Show();
		}
	
	}


}
