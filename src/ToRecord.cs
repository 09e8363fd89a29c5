/*
 * A start button. On click it plays a sound, sets every Alb_s object and Level fading through
 * their StartTransparency flags, restores normal time, activates TOPLevel and destroys
 * StartComplect.
 */
using UnityEngine;
using UnityEngine.UI;

public class ToRecord : MonoBehaviour
{

    

    public GameObject Level;
    public GameObject ARM;

    public GameObject GameController;

    public GameObject StartComplect;

    public AudioSource AudioSource;

    public GameObject[] Alb_s;

    public GameObject TOPLevel;


    // Use this for initialization
    void Start()
    {
        Button btn = this.gameObject.GetComponent<Button>();
        btn.onClick.AddListener(TaskOnClick);
    }
    void TaskOnClick()
    {
        
        
        AudioSource.Play();
        foreach(GameObject ALB in Alb_s)
        {
            ALB.GetComponent<Transparent>().StartTransparency = true;
        }
        Level.GetComponent<LevelDetect>().StartTransparency = true;
        // This resets the time scale to 1, undoing slow-downs such as the 0.90 that TrajectoryButt
        // sets.
        Time.timeScale = 1;
        TOPLevel.active = true;
        Destroy(StartComplect);
    }
}
