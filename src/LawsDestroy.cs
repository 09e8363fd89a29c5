/*
 * Each frame this checks whether this object's Slot holds exactly MaxCoins. When it does, it plays
 * its sound, starts the Laws animator and removes itself so it fires once.
 */
using UnityEngine;

public class LawsDestroy : MonoBehaviour {
	public int MaxCoins;
	public GameObject Laws;
	private AudioSource Audio;
	
	void Start () {
		Audio = gameObject.GetComponent<AudioSource>();
		}
	
	void Update () {
		// The match must be exact, so a count that skips past MaxCoins never triggers.
		if (gameObject.GetComponent<Slot>().CurrentCoins == MaxCoins) {
			Audio.Play();
			Laws.GetComponent<Animator>().enabled = true;
			Destroy (gameObject.GetComponent<LawsDestroy>());
		}
	}
}
