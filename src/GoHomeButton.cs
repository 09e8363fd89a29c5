/*
 * A click plays Click and loads the scene named "Scene" right away.
 */
using UnityEngine;
using UnityEngine.UI;

public class GoHomeButton : MonoBehaviour {
	public AudioSource Click;
	
	void Start(){
	Button btn = gameObject.GetComponent<Button>();
       btn.onClick.AddListener(TaskOnClick);
	}

	void TaskOnClick () {
		Click.Play();
		Application.LoadLevel ("Scene");
	}
}
