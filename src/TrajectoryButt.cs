/*
 * A button that trades a GameController trajectory point for one on ARM's Shoot. It also fires a
 * one-time first-launch message. Each click plays a sound, slows time to 0.90 and sends
 * GoTimeScoale, even when no point is available.
 */
using UnityEngine;
using UnityEngine.UI;

public class TrajectoryButt : MonoBehaviour

{

    public GameController GameController;

    public GameObject ARM;

    public AudioSource AudioSource;

    private int PerviyZahod;

    // Use this for initialization
    void Start()
    {
        PerviyZahod = PlayerPrefs.GetInt("PerviyZahod", 0);

        Button btn = this.gameObject.GetComponent<Button>();
        btn.onClick.AddListener(TaskOnClick);

        // The stored value 5 is nonzero, so the PerviyZahod message is sent only on the first
        // launch for this PlayerPrefs store.
        if (PerviyZahod == 0)
        {
            GameController.SendMessage("PerviyZahod");
            PerviyZahod = 5;
            PlayerPrefs.SetInt("PerviyZahod", PerviyZahod);
        }
    }

    void TaskOnClick()
    {
        AudioSource.Play();
        Time.timeScale = 0.90f;
        GameController.SendMessage("GoTimeScoale");
        // The button hides itself only when a point is actually moved.
        if (GameController.TrajectoryPoints > 0)
            {
                GameController.SendMessage("RemoveTrajectoryPoints");
                ARM.GetComponent<Shoot>().TrajectoryPoints++;
                this.gameObject.active = false;
            }


                

    }
}
