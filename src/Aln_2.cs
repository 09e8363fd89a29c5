/*
 * Fades this UI image out and then destroys its object. Start reads the image's current alpha and
 * sets StartGame after a 0.1 second wait. From then on, Update lowers the alpha by 0.03 each
 * frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Aln_2 : MonoBehaviour {
	public Image _Image;
	public float Transparency;
	
	public bool StartGame;
	
	void Start () {
		_Image = gameObject.GetComponent<Image>();
		Transparency = _Image.color.a; 
	
		StartCoroutine(LoadStartGame());
	}
	
	       IEnumerator LoadStartGame()
    {
        yield return new WaitForSeconds(0.1F);
		StartGame = true;
	}
	
	void Update () {
		if (Transparency > 0 && StartGame == true) {
			// The step is per frame, not per second, so a fade from alpha 1 takes about 34 frames.
			Transparency -= 0.03f;
		}
		if (Transparency <= 0 && StartGame == true) {
			Destroy (gameObject);
		}
		
		Color color = _Image.color;
		color.a = Transparency;
		_Image.color = color;
	}
}
