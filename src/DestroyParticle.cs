/*
 * Removes its own game object one second after it starts.
 */
using UnityEngine;

public class DestroyParticle : MonoBehaviour {

	void Start () {
		Destroy (gameObject, 1f);
	}
}
