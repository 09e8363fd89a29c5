/*
 * Passes activation along a chain. One second after being enabled, it activates NextCoin and
 * deactivates its own object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CoinEnable : MonoBehaviour {
	public GameObject NextCoin;
	
	void OnEnable(){
		StartCoroutine (GoEnable ());
	}
	
	       IEnumerator GoEnable()
    {
        yield return new WaitForSeconds(1F);
		NextCoin.active = true;
		gameObject.active = false;
    }
}
