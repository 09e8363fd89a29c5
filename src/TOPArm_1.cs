using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The record mode's arm: it shoots as Shoot does and keeps the score. Once no shot is left,
/// the game is over when GameOverTime runs out.
/// </summary>
public class TOPArm_1 : Shoot {
	public int Score;
	public Text ScoreText;
	public float GameOverTime;
	public bool GameOver;
	public GameObject TOPDead;
	
	protected override void Update () {
		base.Update ();
		ScoreText.text = "" + Score;
		
		if (ShootingPoints <= 0) {
			GameOverTime -= Time.deltaTime;
			
			if (GameOverTime <= 0) {
				GameOver = true;
				TOPDead.SetActive (true);
				// The arm stops firing.
				enabled = false;
			}
		}
	}
}
