/*
 * A button that plays AudioSource and activates OBJ on each click. It needs a Button component on
 * its own object.
 */
using UnityEngine;
using UnityEngine.UI;

public class TrueOBJ : MonoBehaviour

{

    public AudioSource AudioSource;

    public GameObject OBJ;

    void Start()
    {
        Button btn = this.gameObject.GetComponent<Button>();
        btn.onClick.AddListener(TaskOnClick);
    }

    void TaskOnClick()
    {
        AudioSource.Play();

        OBJ.SetActive(true);
    }
}
