/*
 * Every frame this disables the arm's Animator and pins the arm at -50 degrees about z, overriding
 * any other rotation.
 */
using UnityEngine;

public class AnimFalse : MonoBehaviour {
	public GameObject ARM;
	
	void Update () {
		ARM.GetComponent<Animator>().enabled = false;
		ARM.transform.rotation = Quaternion.Euler (0, 0, -50);
	}
}
