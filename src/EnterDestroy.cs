/*
 * The first Ball entering the trigger destroys Object, and this component then removes itself so
 * it fires only once.
 */
using UnityEngine;

public class EnterDestroy : MonoBehaviour {
	public GameObject Object;
	
	void OnTriggerEnter2D (Collider2D other) {
		if (other.tag == "Ball") {
			Destroy (Object);
			Destroy (gameObject.GetComponent<EnterDestroy>());
		}
	}
}
