/*
 * Switches this body to dynamic 0.3 seconds after a Ball-tagged object hits it, so it only starts
 * reacting to physics after a short pause.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AddRigidBody1 : MonoBehaviour {
	   void OnCollisionEnter2D(Collision2D other)
    {
		  if (other.gameObject.tag == "Ball")
        {
			  StartCoroutine(GoEnable());
		}
	}
	
	     IEnumerator GoEnable()
    {
        // This is scaled time, and every hit starts its own coroutine.
        yield return new WaitForSeconds(0.30F);
		gameObject.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Dynamic;

    }
}
