/*
 * Each frame shows Timer's minutes and seconds as "M : S". The seconds are truncated and not
 * zero-padded, so 5.7 seconds shows as 5.
 */
using UnityEngine;
using UnityEngine.UI;

public class FonTimer : MonoBehaviour {
	public Text TimeText;
	
	public Timer Timer;
	
	void Update () {
		TimeText.text = Timer.Min + " : " + (int)Timer.Sec;
	}
}
