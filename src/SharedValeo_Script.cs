/*
 * Keeps one static score total, starting at zero, shared across scripts.
 */
using UnityEngine;

public class SharedValeo_Script : MonoBehaviour {

	public static int totalscor=0;
}
