/*
 * Destroys its object on any frame in which the Fire1 input is held.
 */
using UnityEngine;

public class DestroyInTouch : MonoBehaviour {
	
	void Update () {
		if (Input.GetButton("Fire1")) {
			Destroy (gameObject);
		}
	}
}
