/*
 * Each frame mirrors the GameController on the same object. It activates the first MaxLevel
 * entries of Levels and moves Level_Lok under the entry at CurrentLevel.
 */
using UnityEngine;

public class LevelController : MonoBehaviour {
	public int MaxLevel;
	public GameObject Level_Lok;
	public GameObject[] Levels;
	
	int Current_Level;
	
	   void Update () 
    {
		MaxLevel = gameObject.GetComponent<GameController>().MaxLevel;
		Current_Level = gameObject.GetComponent<GameController>().CurrentLevel;
		// The marker Level_Lok is moved under the current level's object.
		foreach (GameObject Level_ in Levels) {

		for (int i = 0; i < Levels.Length; i++)
        {
			
			// With MaxLevel 3, indices 0 to 2 are activated. Entries are never switched off here.
			if (i <= MaxLevel-1) {
			   Levels[i].active = true;
                }
				
				// No entry matches when CurrentLevel is outside the array's range, and then
				// Level_Lok stays where it was.
				if (i == Current_Level) {
				Level_Lok.transform.parent = Levels[i].transform;
				}
				}		
			}
	}
}
