/*
 * A one-shot trap. The first Ball in its trigger removes the sprite, sends TrapDead to the Shoot
 * object, plays the sound and removes this component, so later entries do nothing.
 */
using UnityEngine;

public class DeadTrap : MonoBehaviour {
	public Shoot Shoot;
	
	public AudioSource Audio;
	
	void Start () {
		Audio = gameObject.GetComponent<AudioSource>();
	}
	
	void OnTriggerEnter2D (Collider2D other) {
		if (other.tag == "Ball") {
			Destroy (gameObject.GetComponent<SpriteRenderer>());
			
			Shoot.SendMessage ("TrapDead");
			Audio.Play();
			Destroy (gameObject.GetComponent<DeadTrap>());
		}
	}
}
