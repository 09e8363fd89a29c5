/*
 * A Ball entering the trigger activates Object and destroys this trigger's own object.
 */
using UnityEngine;

public class EnterTrue : MonoBehaviour {
	public GameObject Object;
	
	void OnTriggerEnter2D (Collider2D other) {
		if (other.tag == "Ball") {
			Object.active = true;
			Destroy (gameObject);
		}
	}
}
