/*
 * A splash-scene loader. Bar fills as Speed climbs to 500; after that, Energy is hidden, Shoot and
 * Ball are shown, and Go_Alb shows Alb 0.4 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ZastavkaController : MonoBehaviour
{
    public Image Bar;
    public float Speed;
    public GameObject Energy;
    public GameObject Shoot;
    public GameObject Ball;
    public GameObject Alb;

    // This code for work scene "Zastavka"

    // Update is called once per frame
    void Update()
    {
        Bar.fillAmount = Speed/500;
        // From Speed 0 the bar fills in 125 frames at 4 per frame, so the real time depends on the
        // frame rate.
        if (Speed < 500)
        {
            Speed += 4;
        }
        else
        {
            Energy.SetActive(false);
            Shoot.SetActive(true);
            Ball.SetActive(true);
            StartCoroutine(Go_Alb());
        }


    }

    IEnumerator Go_Alb()
    {
        yield return new WaitForSeconds(0.4f);
        Alb.SetActive(true);
        
        
    }


}
