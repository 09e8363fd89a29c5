/*
 * Spawns a copy of Obstacle_ at this transform straight away and then every 3 seconds for as long
 * as the object lives.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CoinsSpawn : MonoBehaviour {
	public GameObject Obstacle_;
	
		    void Start()
    {
		       StartCoroutine (GoSpawnObstacle_());
    }
	
       IEnumerator GoSpawnObstacle_()
    {
		Instantiate(Obstacle_, transform.position, transform.rotation);
		yield return new WaitForSeconds(3F);

		       // Each run starts the next one before it ends, so the spawning repeats without a
		       // loop.
		       StartCoroutine (GoSpawnObstacle_());
    }
}
