/*
 * Runs six independent wave spawners, one each for rocks, three enemy kinds, a further enemy and
 * power-ups. Each spawner is configured by its own serializable settings block. All six start in
 * Start as separate coroutines and share one spawnposition. Each picks a random x within
 * ±spawnposition.x at the fixed y spawnposition.y. Their timing uses scaled time, so pausing
 * through Time.timeScale = 0 also pauses spawning.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Settings for each spawner: a prefab, the spawns per wave, the delay before the first wave, the
/// gap between spawns and the pause after each wave.
/// </summary>
[System.Serializable]
public class fire_prev{
	public GameObject fierAstroed;
	public int count;
	public float startwait;
	public float spawnwaite;
	public float wavewait;
}

[System.Serializable]
public class Anme_player{
	public GameObject AnmePlayer;
	public int count;
	public float startwait;
	public float spawnwait;
	public float wavewait;
}

[System.Serializable]
public class PowerUp{
	public GameObject Power;
	public int count;
	public float startwait;
	public float spawnwait;
	public float wavewait;
}

[System.Serializable]
public class Anme1{
	public GameObject Anmeplayer1;
	public int count;
	public float startwait;
	public float spawnwait;
	public float wavewait;
}

[System.Serializable]
public class Anme2{
	public GameObject Anmeplayer2;
	public int count;
	public float startwait;
	public float spawnwait;
	public float wavewait;
}

[System.Serializable]
public class Anme3{
	public GameObject Anmeplayer3;
	public int count;
	public float startwait;
	public float spawnwait;
	public float wavewait;
}

public class GameSpawner_Script : MonoBehaviour {

	public fire_prev fire;
	public Anme_player anme;
	public PowerUp power;
	public Anme1 anme1;
	public Anme2 anme2;
	public Anme3 anme3;

	public Vector2 spawnposition;

	/// <summary>
	/// The six coroutines run side by side and never end. They stop only when this component is
	/// disabled or its object is destroyed.
	/// </summary>
	void Start () {
		StartCoroutine (FierAstroed());
		StartCoroutine (AnmeplayerSpawner());
		StartCoroutine (PowerUpSpawner());
		StartCoroutine (Anmeplayer1Spawner());
		StartCoroutine (Anmeplayer2Spawner());
		StartCoroutine (Anmeplayer3Spawner());
	}

	/// <summary>
	/// Timing example: startwait 2, count 3, spawnwaite 0.5 and wavewait 4 spawn at 2, 2.5 and 3 s.
	/// The next wave starts at 7.5 s, so each cycle lasts count × spawnwaite + wavewait = 5.5 s.
	/// </summary>
	IEnumerator FierAstroed () {
		yield return new WaitForSeconds (fire.startwait);
		while (true) {
			for (int i = 0; i < fire.count ; i++) {
				// Random.Range with float limits can return either end, so spawns may land exactly
				// on ±spawnposition.x.
				Vector2 newpos = new Vector2 (Random.Range (-spawnposition.x, spawnposition.x), spawnposition.y);
				Instantiate (fire.fierAstroed, newpos, Quaternion.identity);
				yield return new WaitForSeconds (fire.spawnwaite);
			}
			// The pause comes after the last spawn's own spawnwaite, so the two delays add
			// together.
			yield return new WaitForSeconds (fire.wavewait);
		}
			
	}

	/// <summary>
	/// Same wave pattern as FierAstroed, using the anme settings and the AnmePlayer prefab.
	/// </summary>
	IEnumerator AnmeplayerSpawner () {
		yield return new WaitForSeconds (anme.startwait);
		while (true) {
			for (int i = 0; i < anme.count ; i++) {
				Vector2 newpos = new Vector2 (Random.Range (-spawnposition.x, spawnposition.x), spawnposition.y);
				Instantiate (anme.AnmePlayer, newpos, Quaternion.identity);
				yield return new WaitForSeconds (anme.spawnwait);
			}
			yield return new WaitForSeconds (anme.wavewait);
		}
	}

	/// <summary>
	/// Same wave pattern, driving the power-up prefab from the power settings.
	/// </summary>
	IEnumerator PowerUpSpawner () {
		yield return new WaitForSeconds (power.startwait);
		while (true) {
			for (int i = 0; i < power.count ; i++) {
				Vector2 newpos = new Vector2 (Random.Range (-spawnposition.x, spawnposition.x), spawnposition.y);
				Instantiate (power.Power, newpos, Quaternion.identity);
				yield return new WaitForSeconds (power.spawnwait);
			}
			yield return new WaitForSeconds (power.wavewait);
		}
	}

	/// <summary>
	/// Same wave pattern, using the anme1 settings block.
	/// </summary>
	IEnumerator Anmeplayer1Spawner () {
		yield return new WaitForSeconds (anme1.startwait);
		while (true) {
			for (int i = 0; i < anme1.count ; i++) {
				Vector2 newpos = new Vector2 (Random.Range (-spawnposition.x, spawnposition.x), spawnposition.y);
				Instantiate (anme1.Anmeplayer1, newpos, Quaternion.identity);
				yield return new WaitForSeconds (anme1.spawnwait);
			}
			yield return new WaitForSeconds (anme1.wavewait);
		}
	}

	/// <summary>
	/// Same wave pattern, using the anme2 settings block.
	/// </summary>
	IEnumerator Anmeplayer2Spawner () {
		yield return new WaitForSeconds (anme2.startwait);
		while (true) {
			for (int i = 0; i < anme2.count ; i++) {
				Vector2 newpos = new Vector2 (Random.Range (-spawnposition.x, spawnposition.x), spawnposition.y);
				Instantiate (anme2.Anmeplayer2, newpos, Quaternion.identity);
				yield return new WaitForSeconds (anme2.spawnwait);
			}
			yield return new WaitForSeconds (anme2.wavewait);
		}
	}

	/// <summary>
	/// Same wave pattern, using the anme3 settings block.
	/// </summary>
	IEnumerator Anmeplayer3Spawner () {
		yield return new WaitForSeconds (anme3.startwait);
		while (true) {
			for (int i = 0; i < anme3.count ; i++) {
				Vector2 newpos = new Vector2 (Random.Range (-spawnposition.x, spawnposition.x), spawnposition.y);
				Instantiate (anme3.Anmeplayer3, newpos, Quaternion.identity);
				yield return new WaitForSeconds (anme3.spawnwait);
			}
			yield return new WaitForSeconds (anme3.wavewait);
		}
	}
}
