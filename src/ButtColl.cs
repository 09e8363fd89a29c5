/*
 * The first Ball hit activates Palka, turns on the animator, swaps to the green sprite and plays
 * the sound. After that, Palka's alpha rises from 0 by 0.015 each frame.
 */
using UnityEngine;

public class ButtColl : MonoBehaviour {
	private AudioSource audioSource;
	
	private bool Enable;
	private float Transparency;
	public GameObject _Palka;
	private SpriteRenderer Palka;
	
	public Sprite ButtGreen;
	
	void Start () {
		Palka = _Palka.GetComponent<SpriteRenderer>();
		audioSource = gameObject.GetComponent<AudioSource>();
		Transparency = 0;
	}
	
	void OnCollisionEnter2D(Collision2D other) {
		if (other.gameObject.tag == "Ball" && Enable == false){
			_Palka.active = true;
			gameObject.GetComponent<Animator>().enabled = true;
			gameObject.GetComponent<SpriteRenderer>().sprite = ButtGreen;
			Enable = true;
			audioSource.Play();
		}
	}
	
	void Update () {
		if (Enable == true) {
			Color color = Palka.color;
			color.a = Transparency;
			Palka.color = color;
			Transparency += 0.015f;
			
			// Palka's box collider is enabled only once the sprite is fully visible, so it becomes
			// solid after the fade-in of about 67 frames.
			if (Transparency >= 1) {
				_Palka.GetComponent<BoxCollider2D>().enabled = true;
				Destroy (gameObject.GetComponent<Butt>());
			}
		}
	}
}
