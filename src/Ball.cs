/*
 * Moves the ball toward Path at the shooter's Speed in units per second, and destroys it once it
 * falls to y -7 or below.
 */
using UnityEngine;

public class Ball : MonoBehaviour {
	public Transform Path;
	
	public Shoot Shoot;
	
	void Update () {
		if (transform.position.y <= -7) {
			Destroy (gameObject);
		}
		
		transform.position = Vector3.MoveTowards (transform.position, Path.position,Shoot.Speed * Time.deltaTime);
	}
}
