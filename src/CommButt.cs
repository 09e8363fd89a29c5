/*
 * Handles a choice button. With NoButton set, a click loads "Scene". With YesButton set, it opens
 * a store page address. If both flags are set, it does both.
 */
using UnityEngine;
using UnityEngine.UI;

public class CommButt : MonoBehaviour
{
	public bool NoButton;
	public bool YesButton;
	
	void Start(){
	Button btn = gameObject.GetComponent<Button>();
       btn.onClick.AddListener(TaskOnClick);
	}

	void TaskOnClick (){
	if (NoButton) {
		Application.LoadLevel ("Scene");
	}
	
		if (YesButton) {
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.raltetix.LuckyShot.PRO");
	}

	}
}
