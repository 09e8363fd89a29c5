using UnityEngine;

/// <summary>
/// On each level object: counts the coins taken, and a ball that enters the level's slot wins
/// the level once.
/// </summary>
public class Slot : MonoBehaviour {
	public int CurrentCoins;
	public GameController GameController;
	
	void OnTriggerEnter2D (Collider2D other) {
		if (other.tag == "Ball" && GameController.Win == false) {
			GameController.Win = true;
			GameController.SendMessage ("NewSlot");
		}
	}
}
