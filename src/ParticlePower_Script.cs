/*
 * Removes its own game object one second after it starts.
 */
using UnityEngine;

public class ParticlePower_Script : MonoBehaviour {

	void Start () {
		Destroy (gameObject, 1f);

	}
}
