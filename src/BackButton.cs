/*
 * Hooks its button so that a click loads the scene named "Scene".
 */
using UnityEngine;
using UnityEngine.UI;

public class BackButton : MonoBehaviour {
	
	void Start(){
	Button btn = gameObject.GetComponent<Button>();
       btn.onClick.AddListener(TaskOnClick);
	}

	void TaskOnClick () {
	Application.LoadLevel ("Scene");
	}
}
