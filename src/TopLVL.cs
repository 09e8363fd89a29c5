using UnityEngine;

public class TopLVL : MonoBehaviour
{
    /// <summary>
    /// всего лишь механика смены уровней
    /// </summary>

    public GameObject[] Destroy;

    public Shoot Shoot;

    // Use this for initialization
    void Start()
    {

        UnityEngine.Application.LoadLevel("2 Game");

        foreach (GameObject dest in Destroy)
        {

        }

    }

    /// <summary>
    /// This runs on every activation, so enabling the object switches to scene "2 Game".
    /// </summary>
    void OnEnable()
    {

        UnityEngine.Application.LoadLevel("2 Game");

    }




}
