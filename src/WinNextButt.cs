/*
 * On click, reloads the current scene by its index and sets Start_in_Start on StartButton.
 */
using UnityEngine;
using UnityEngine.UI;

public class WinNextButt : MonoBehaviour
{

    public GameController GameController;
    public StartButton StartButton;

    // Use this for initialization
    void Start()
    {
        Button btn = this.gameObject.GetComponent<Button>();
        btn.onClick.AddListener(TaskOnClick);

    }

    void TaskOnClick()
    {
        Application.LoadLevel(Application.loadedLevel);
        StartButton.Start_in_Start = true;
    }

}
