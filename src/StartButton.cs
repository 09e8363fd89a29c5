using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start screen's Play button: shows the current level, lets the arm shoot and removes the
/// start screen.
/// </summary>
public class StartButton : MonoBehaviour {
	/// <summary>
	/// Set just before "Scene" is loaded again, so the next level starts without a tap.
	/// </summary>
	public static bool Start_in_Start;
	
	public GameController GameController;
	public Shoot Shoot;
	public GameObject StartComplect;
	
	void Start(){
	Button btn = gameObject.GetComponent<Button>();
       btn.onClick.AddListener(TaskOnClick);
	}
	
	// Update runs after every Start, so GameController has loaded the saved level by then.
	void Update () {
		if (Start_in_Start) {
			Start_in_Start = false;
			TaskOnClick ();
		}
	}

	void TaskOnClick () {
		GameController.LoadedLevel ();
		Shoot.enabled = true;
		Destroy (StartComplect);
	}
}
