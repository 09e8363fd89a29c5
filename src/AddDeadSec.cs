/*
 * When a Ball-tagged collider enters this trigger, the shooter's DeadSeconds goes back to 3.
 */
using UnityEngine;

public class AddDeadSec : MonoBehaviour {
	public Shoot Shoot;
	
	void OnTriggerEnter2D (Collider2D other) {
		if (other.tag == "Ball") {
			Shoot.DeadSeconds = 3;
		}
	}
}
