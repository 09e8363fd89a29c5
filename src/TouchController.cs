/*
 * Loops a tap hint. Touch shrinks from scale 3, then the red circle shows while Speed fills Line,
 * and when Speed reaches 100 both reset.
 */
using UnityEngine;
using UnityEngine.UI;

public class TouchController : MonoBehaviour
{
    public GameObject Touch;
    public GameObject Circle_Red;
    public Image Line;
    public float Speed;	
	public float Touch_Scale;

	void Start()
	{
		Touch_Scale = 3f;
	}
	// Update is called once per frame
	void Update ()
    {
        // это просто анимация

        Line.fillAmount = Speed / 100;
        Touch.transform.localScale = new Vector3(Touch_Scale, Touch_Scale, Touch_Scale);
		if(Touch_Scale>2.65f)
		{
			Touch_Scale-= 0.018f;
			Circle_Red.SetActive(false);
		}
		if(Touch_Scale<=2.65f)
		{
			Speed+=3;
			Circle_Red.SetActive(true);
		}
		// One loop takes 20 frames of shrinking (0.35 / 0.018) plus 34 frames of filling (3 per
		// frame up to 102).
		if(Speed>=100)
		{
			Touch_Scale = 3f;
			Speed=0;
		}

	}
}
