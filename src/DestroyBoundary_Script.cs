/*
 * Destroys any object whose collider leaves this object's trigger area.
 */
using UnityEngine;

public class DestroyBoundary_Script : MonoBehaviour {

	void OnTriggerExit2D (Collider2D other){
	
		Destroy (other.gameObject);
	}


}
