/*
 * Runs a 13 second countdown each time the object is enabled. It fills Bar from 0 to 1, shows the
 * whole seconds left, and then deactivates itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdvertismentTimer : MonoBehaviour {
	float Sec;
	public Text TimeText;
	public Image Bar;
	
	float LineTime;
	
	void OnEnable () {
		Sec = 13f;
		LineTime = 0;
	}
	
	void Update () {
		// The fill is set before this frame's time is added, so it lags one frame. At 6.5 s it
		// reads 0.5.
		Bar.fillAmount = LineTime/13;
		LineTime += Time.deltaTime;
		
		if (Time.timeScale > 0) {
			Debug.Log ("Adv ??");
		}
	
		TimeText.text = "" + (int)Sec;
		Sec -= Time.deltaTime;
		if (Sec <= 0) {
			gameObject.SetActive (false);
		}
	}
}
