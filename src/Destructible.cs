/*
 * A breakable piece that fades under hard hits. Each Ball collision with a relative speed above 5
 * removes 0.35 alpha, and the piece is destroyed at zero.
 */
using UnityEngine;

public class Destructible : MonoBehaviour {
	private float Transparency;
	private SpriteRenderer Palka;
	
	void Start () {
		Palka = gameObject.GetComponent<SpriteRenderer>();
		Transparency = 1;
	}
	
	void OnCollisionEnter2D(Collision2D other) {
		if (other.gameObject.tag == "Ball"){
			if (other.relativeVelocity.magnitude > 5f){
				// Three hard hits take the alpha from 1 to 0.65, then 0.30, then -0.05, so the
				// third hit destroys it. Slower hits leave it unchanged.
				Transparency -= 0.35f;
			}
		}
	}
	
	void Update () {
		Color color = Palka.color;
		color.a = Transparency;
		Palka.color = color;
		if (Transparency <= 0) {
			Destroy (gameObject);
		}
	}
}
