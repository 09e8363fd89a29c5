/*
 * Tracks a saved stock of spare balls and spends one per button click. The count is loaded from
 * PlayerPrefs, and each change is written back at once. A click sets the time scale to 0.9 and
 * asks GameController to restore it. While Shoot is enabled and balls remain, the click plays the
 * win sound, takes one ball, adds a shooting point and spawns a marker at Lok_Spawn_Balls.
 * Otherwise the failure sound plays.
 */
using UnityEngine;
using UnityEngine.UI;

public class BallScript : MonoBehaviour {
	
	public Text Ball_s_Text;
	public int Ball_s;
	
	public GameObject GameController;
	
	public AudioSource Win_AudioSource;
	public AudioSource No_Win_AudioSource;

	public Shoot Shoot;
	
	public GameObject Balls_Plus_Unu;
	public GameObject Lok_Spawn_Balls;
	
	void Start () {
		Ball_s = PlayerPrefs.GetInt ("Ball_s", 0);
		
	Button btn = gameObject.GetComponent<Button>();
       btn.onClick.AddListener(TaskOnClick);
	}
	
	void Update () {
		Ball_s_Text.text = Ball_s + "";
		
		// The image is white while balls remain and turns reddish at zero or below.
		if (Ball_s > 0) {
			GetComponent<Image>().color = new Color32(255,255,255,255);
		}
		if (Ball_s <= 0) {
			GetComponent<Image>().color = new Color32(255,108,108,255);
		}
	}
	
	       public void AddBall_s()
    {
		Ball_s++;
		         PlayerPrefs.SetInt ("Ball_s", Ball_s);
	}
	
	       public void Add_2_Ball_s()
    {
		Ball_s += 2;
		         PlayerPrefs.SetInt ("Ball_s", Ball_s);
	}
	
		     public void RemoveBall_s()
    {
		Ball_s--;
		         PlayerPrefs.SetInt ("Ball_s", Ball_s);
	}
	
	void TaskOnClick (){
		Time.timeScale = 0.9f;
		GameController.SendMessage ("GoTimeScoale");
	
		if (Shoot.enabled == true) {
			if (Ball_s > 0) {
				Win_AudioSource.Play();
		         RemoveBall_s();
	    	     Shoot.ShootingPoints++;
		         Instantiate(Balls_Plus_Unu, Lok_Spawn_Balls.transform.position, Lok_Spawn_Balls.transform.rotation);	
			}
			// With no spare ball to spend the failure sound plays.
			else {
				No_Win_AudioSource.Play();
			}
		}
		
		if (Shoot.enabled == false) {
				No_Win_AudioSource.Play();
		}
	}
}
