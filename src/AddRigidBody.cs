using UnityEngine;

public class AddRigidBody : MonoBehaviour {
	void OnCollisionEnter2D (Collision2D other) {
		// The tag compared here is "Boll", not "Ball", so only objects tagged "Boll" switch
		// gravity on.
		if (other.gameObject.tag == "Boll") {
			gameObject.GetComponent<Rigidbody2D>().gravityScale = 1;
		}
	}
}
