/*
 * Shows the arm's z rotation as a whole number on a text mesh and keeps that text readable from
 * whichever camera is in use. Each frame it copies ARM's euler z angle into the TextMesh, applies
 * the sorting layer and order again, and sets its own rotation from every object tagged
 * MainCamera.
 */
using UnityEngine;
using UnityEngine.UI;

public class ARMUnghi : MonoBehaviour {
	TextMesh MyText;
   	string sortingLayerName = "Default";
  	int orderInLayer;
	
	public GameObject[] Camers;
	
	public GameObject ARM;
	public float Unghi;
	
	// Start is called before the first frame update
	void Start () {
		MyText = gameObject.GetComponent<TextMesh>();
		    sortingLayerName = "Default";
    	orderInLayer = 100;
	}

	void Update () {
		Unghi = ARM.transform.eulerAngles.z;
		// The cast drops the fraction, so 47.9 shows as 47. eulerAngles.z lies in 0 to 360, so a
		// tilt of -10 shows as 350.
		MyText.text = "" + (int)Unghi;  
		
        gameObject.GetComponent<MeshRenderer>().sortingLayerName = sortingLayerName;
    	gameObject.GetComponent<MeshRenderer>().sortingOrder = orderInLayer;
		
		   Camers = GameObject.FindGameObjectsWithTag("MainCamera");
        // A camera named "Main Camera (2)" turns the text 180 degrees about y, and any other
        // camera resets it. The last camera in the array sets the final rotation.
        foreach (GameObject go in Camers)
        {
            if (go != null && go.name != "Main Camera (2)")
            {
			gameObject.transform.eulerAngles = new Vector3(0, 0, 0);	
			}
			
			        if (go != null && go.name == "Main Camera (2)")
            {
			gameObject.transform.eulerAngles = new Vector3(0, 180, 0);	
			}
		}
	}
}
