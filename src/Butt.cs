/*
 * A switch that reacts only to the first Ball hit. It turns on its animator, swaps to the green
 * sprite and plays its sound, then fades the linked Palka sprite out. When the alpha reaches zero,
 * Palka is deactivated and this component removes itself.
 */
using UnityEngine;

public class Butt : MonoBehaviour {
	private AudioSource audioSource;
	
	private bool Enable;
	private float Transparency;
	public GameObject _Palka;
	private SpriteRenderer Palka;
	
	public Sprite ButtGreen;
	
	void Start () {
		Palka = _Palka.GetComponent<SpriteRenderer>();
		audioSource = gameObject.GetComponent<AudioSource>();
		Transparency = 1;
	}
	
	void OnCollisionEnter2D(Collision2D other) {
		if (other.gameObject.tag == "Ball" && Enable == false){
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
			// The alpha is applied before it is lowered by 0.015 per frame, so a full fade from 1
			// takes about 67 frames.
			Transparency -= 0.015f;
			
			if (Transparency <= 0) {
				_Palka.active = false;
				Destroy (gameObject.GetComponent<Butt>());
			}
		}
	}
}
