/*
 * Spawns the AnmeBig prefab in endless waves at random x positions along a fixed y.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class Anmebig{
	public GameObject AnmeBig;
	public int count;
	public float startwait;
	public float spawnwait;
	public float wavewait;
}

public class GameSpawnerAnmeBig_Script : MonoBehaviour {
	public Anmebig anmebig;
	public Vector2 spawnposition;

	void Start () {
		StartCoroutine (AnmebigSpawner());
	}
	

	/// <summary>
	/// Waits startwait, then loops forever: it places count spawns spaced by spawnwait, then pauses
	/// wavewait. With count 0, each pass only waits wavewait.
	/// </summary>
	IEnumerator AnmebigSpawner () {
		yield return new WaitForSeconds (anmebig.startwait);
		while (true) {
			for (int i = 0; i < anmebig.count ; i++) {
				// The x position is uniform between -spawnposition.x and +spawnposition.x.
				Vector2 newpos = new Vector2 (Random.Range (-spawnposition.x, spawnposition.x), spawnposition.y);
				Instantiate (anmebig.AnmeBig, newpos, Quaternion.identity);
				yield return new WaitForSeconds (anmebig.spawnwait);
			}
			yield return new WaitForSeconds (anmebig.wavewait);
		}
	}
}
