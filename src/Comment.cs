/*
 * When the saved Comm value is zero or less, this stores 5 and loads the "Comment" scene. In every
 * case the component then removes itself.
 */
using UnityEngine;

public class Comment : MonoBehaviour {
	public int Comm;
	
	void Start () {
		Comm = PlayerPrefs.GetInt ("Comm", 0);
		
		if (Comm <= 0) {
			Comm = 5;
			PlayerPrefs.SetInt ("Comm", Comm);
			Application.LoadLevel ("Comment");
		}
		
		if (Comm > 0) {
			Destroy (gameObject.GetComponent<Comment>());
		}
	}
}
