/*
 * Tests the arm's shooter in a launched game: firing spends shooting points, traps and the
 * three-second timer end the round, and spare balls and trajectory points add a shot or an aim
 * line. The Theory rows pair the starting health and saved MaxLevel with the expected loss panel
 * and the MaxLevel left afterwards.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The arm's shooter and what rests on it.
public class ShootTests : Fresh
{
	[Fact]
	public void ATapFiresABallWhileShotsRemainAndItFliesToTheAimPoint()
	{
		var gameController = Launch(health: 1);
		Host.Tap("Play");
		Shot();
		var ball = Host.Ball();
		Engine.Frame();
		Assert.Equal(10 * 0.02f, ball.transform.position.magnitude, 3);
		Shot();
		// The second Shot finds no shooting point left, so only one ball exists.
		Assert.Single(GameObject.FindGameObjectsWithTag("Ball"));

		ball.transform.position = new Vector3(0, -8, 0);
		Engine.Frame();
		// A ball moved to y = -8 is destroyed within one frame.
		Assert.True(ball == null);

		Host.Add<AnimFalse>("AnimFalse").ARM = gameController.ARM;
		Engine.Run(0.04f);
		Assert.False(gameController.ARM.GetComponent<Animator>().enabled);
		Assert.Equal("310", GameObject.Find("ARMUnghi").GetComponent<TextMesh>().text);
	}

	[Fact]
	public void ABallInATrapPlaysItsSoundAndLosesTheRound()
	{
		var gameController = Launch(health: 1, maxLevel: 1);
		Host.Tap("Play");
		gameController.Shoot.ShootingPoints = 2;
		gameController.Shoot.DeadSeconds = 10;
		Shot();
		var trap = GameObject.Find("DeadTrap");
		Host.Enter(trap, Host.Ball());
		// The trap ends the round within 3.1 s, even with two shooting points and a DeadSeconds of
		// 10.
		Assert.True(trap.GetComponent<AudioSource>().isPlaying);
		Engine.Run(3.1f);
		Assert.True(Shown("DEAD_h1"));
		Assert.Equal(0, gameController.Health);
	}

	[Theory]
	[InlineData(1, 1, "DEAD_h1", 1)]
	[InlineData(0, 0, "DEAD", 0)]
	[InlineData(0, 1, "DEAD_lvl1", 0)]
	public void ThreeSecondsAfterTheLastShotTheRoundIsLost(int health, int maxLevel, string panel, int savedMaxLevel)
	{
		// 1 life at level 1 shows DEAD_h1 and keeps MaxLevel at 1; no lives at level 0 shows DEAD;
		// no lives at level 1 shows DEAD_lvl1, and MaxLevel reads 0 afterwards.
		var gameController = Launch(health, maxLevel);
		Host.Tap("Play");
		Shot();
		Engine.Run(2.8f);
		Assert.False(Shown(panel));
		Engine.Run(0.4f);
		Assert.True(Shown(panel));
		Assert.Equal(0, gameController.Health);
		Assert.Equal(savedMaxLevel, PlayerPrefs.GetInt("MaxLevel"));
	}

	[Fact]
	public void ASpareBallGivesAShotAndTimeSlowsBriefly()
	{
		PlayerPrefs.SetInt("Ball_s", 1);
		var gameController = Launch(health: 1);
		Host.Tap("Play");
		Host.Tap("BallScript");
		// A spare ball slows time to 0.9 at once and adds a shot; 0.12 s later the scale is back
		// to 1.
		Assert.Equal(0.9f, Time.timeScale);
		Assert.Equal(2, gameController.Shoot.ShootingPoints);
		Assert.False(GameObject.Find("No_Win_AudioSource").GetComponent<AudioSource>().isPlaying);
		Engine.Run(0.12f);
		Assert.Equal(1f, Time.timeScale);
		Assert.Same(GameObject.Find("Lok_Spawn_Balls").transform, GameObject.Find("Balls_Plus_Unu(Clone)").transform.parent);
		Assert.Equal("0", GameObject.Find("Ball_s_Text").GetComponent<Text>().text);
		Assert.Equal(108 / 255f, GameObject.Find("BallScript").GetComponent<Image>().color.g, 3);
	}

	[Theory]
	[InlineData(true, 0)]
	[InlineData(false, 1)]
	public void WithNoSpareBallOrNoShootingTheFailureSoundPlays(bool play, int spareBalls)
	{
		PlayerPrefs.SetInt("Ball_s", spareBalls);
		var gameController = Launch(health: 1);
		if (play) Host.Tap("Play");
		Host.Tap("BallScript");
		// The failure sound plays in both rows, tapping before Play with a spare ball or after
		// Play with none, and the shots and spare balls stay unchanged.
		Assert.True(GameObject.Find("No_Win_AudioSource").GetComponent<AudioSource>().isPlaying);
		Assert.Equal(1, gameController.Shoot.ShootingPoints);
		Assert.Equal(spareBalls, gameController.BallScript.Ball_s);
	}

	[Fact]
	public void ATrajectoryPointShowsTheAimLineForTheNextShot()
	{
		PlayerPrefs.SetInt("TrajectoryPoints", 1);
		var gameController = Launch(health: 1);
		var aimLine = gameController.Shoot.Trajectory;
		Host.Tap("Play");
		Host.Tap("TrajectoryButt");
		Assert.Equal(0, gameController.TrajectoryPoints);
		Assert.False(Shown("TrajectoryButt"));
		Engine.Frame();
		Assert.True(aimLine.activeSelf);
		Shot();
		Assert.False(aimLine.activeSelf);

		Host.Add<VecinyiTrue>("VecinyiTrue").Shoot = gameController.Shoot;
		Engine.Frame();
		// VecinyiTrue sets the shooter's TrajectoryPoints to 5 one frame after it is added.
		Assert.Equal(5, gameController.Shoot.TrajectoryPoints);
	}
}
