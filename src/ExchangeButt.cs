/*
 * A click plays the sound and sends AddTrajectoryPoints to GameController. That trades one health
 * for five trajectory points when health remains.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExchangeButt : MonoBehaviour {
	public GameController GameController;
	
	public AudioSource AudioSource;
	
	void Start(){
	Button btn = gameObject.GetComponent<Button>();
       btn.onClick.AddListener(TaskOnClick);
	}

	void TaskOnClick (){
		AudioSource.Play ();
		
		GameController.SendMessage ("AddTrajectoryPoints");
	}
}
