/*
 * A Ball entering the trigger collects this coin. It resets the shooter's DeadSeconds to 3, adds
 * one to the slot's coin count, plays the sound and destroys the coin.
 */
using UnityEngine;

public class Coin : MonoBehaviour {
	public GameObject Slot;
	public AudioSource Audio;
	public Shoot Shoot;
	
	 void OnTriggerEnter2D (Collider2D other) {
		if (other.tag == "Ball") {
			Shoot.DeadSeconds = 3;
			
			Slot.GetComponent<Slot>().CurrentCoins++;
			Audio.Play();
			Destroy (gameObject);
		}
	}
}
