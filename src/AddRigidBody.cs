/*
 * Turns on gravity (scale 1) for this body once a Ball-tagged object collides with it.
 */
using UnityEngine;

public class AddRigidBody : MonoBehaviour {
	void OnCollisionEnter2D (Collision2D other) {
		if (other.gameObject.tag == "Ball") {
			gameObject.GetComponent<Rigidbody2D>().gravityScale = 1;
		}
	}
}
