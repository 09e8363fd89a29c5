/*
 * Keeps a static sound flag shared by all instances and mirrors it every frame. A value of 0 shows
 * ButtonON and unpauses the audio listener. A value of 10 shows ButtonOFF and pauses it.
 */
using UnityEngine;

public class AudioController : MonoBehaviour {
	public static int AudioControll;
	
	public GameObject ButtonON;
	public GameObject ButtonOFF;
	
	  public void SoundON(){
		     AudioControll = 10;
	}
	
	  public void SoundOFF(){
		     AudioControll = 0;
	}
	
	void Update () {
		// Any other value changes nothing. The static field starts at 0, so audio begins unpaused.
		if (AudioControll == 0) {
			ButtonON.active = true;
			ButtonOFF.active = false;
			
			AudioListener.pause = false;
		}
		
			if (AudioControll == 10) {
			ButtonOFF.active = true;
			ButtonON.active = false;
			
			AudioListener.pause = true;
			}
			
	}
}
