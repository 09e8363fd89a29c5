using UnityEngine;

/// <summary>
/// The arm's shooter. While enabled, a tap with a shot left releases a copy of the ball, which
/// flies to the aim point at Speed.
/// </summary>
public class Shoot : MonoBehaviour {
	public float Speed;
	public int ShootingPoints;
	public float DeadSeconds;
	public int TrajectoryPoints;
	
	public GameObject BallPrefab;
	public Transform Path;
	public GameObject Trajectory;
	
	protected virtual void Update () {
		// The seconds given by a coin or AddDeadSec run out before the round can be judged lost.
		if (DeadSeconds > 0) {
			DeadSeconds -= Time.deltaTime;
		}
		
		if (Input.GetButtonDown ("Fire1") && ShootingPoints > 0) {
			ShootingPoints--;
			// Each shot spends one trajectory point.
			if (TrajectoryPoints > 0) {
				TrajectoryPoints--;
			}
			GameObject ball = Instantiate (BallPrefab, transform.position, transform.rotation);
			ball.GetComponent<Ball>().Shoot = this;
			ball.GetComponent<Ball>().Path = Path;
		}
		
		Trajectory.SetActive (TrajectoryPoints > 0);
	}
	
	/// <summary>
	/// The ball fell into a trap: no shot and no second is left, so the round is lost.
	/// </summary>
	void TrapDead () {
		ShootingPoints = 0;
		DeadSeconds = 0;
	}
}
