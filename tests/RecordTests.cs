/*
 * Covers the record modes built on TOPArm_1 and TOPArm_2, and the ToRecord button that fades the
 * start screen and loads the "2 Game" scene. Arm and Coin wire each component by hand with only
 * the fields these tests use, so no launched GameController is needed. The timings below are
 * checked against the arm's GameOverTime and the coins' lifetimes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The record modes and the way into them.
public class RecordTests : Fresh
{
	/// <summary>
	/// Every arm starts with one shooting point and a GameOverTime of 4, which the timer test
	/// depends on.
	/// </summary>
	static T Arm<T>() where T : TOPArm_1, new()
	{
		var arm = Host.Add<T>("ARM");
		arm.ScoreText = Host.Add<Text>("Score");
		arm.TOPDead = Host.Make("TOPDead", active: false);
		arm.BallPrefab = Host.BallPrefab();
		arm.Path = Host.Make("Path").transform;
		arm.Trajectory = Host.Make("Trajectory");
		arm.Speed = 10;
		arm.ShootingPoints = 1;
		arm.GameOverTime = 4;
		return arm;
	}

	static GameObject Coin(TOPArm_1 arm)
	{
		var coin = Host.Add<TOPCoin_1>("TOPCoin");
		coin.gameObject.tag = "TOPCoin";
		coin.TOPArm_1 = arm;
		coin.TOPCoin = coin.gameObject;
		coin.Explosion = new GameObject("Explosion", prefab: true);
		coin.gameObject.AddComponent<SpriteRenderer>();
		coin.gameObject.AddComponent<CircleCollider2D>();
		return coin.gameObject;
	}

	[Fact]
	public void ToRecordFadesTheStartAndLoadsTheRecordMode()
	{
		bool loaded = false;
		SceneManager.Register("2 Game", () => loaded = true);
		var button = Host.Button<ToRecord>("ToRecord");
		button.AudioSource = button.gameObject.AddComponent<AudioSource>();
		var image = Host.Add<Transparent>("Alb");
		var panel = Host.Add<LevelDetect>("Level");
		foreach (var fade in new Transparent[] { image, panel })
		{
			fade.gameObject.AddComponent<Image>();
			fade.Minus = 0.1f;
		}
		button.Alb_s = new[] { image.gameObject };
		button.Level = panel.gameObject;
		button.StartComplect = Host.Make("StartComplect");
		var record = Host.Add<TopLVL>("TOPLevel", active: false);
		record.Destroy = new GameObject[0];
		button.TOPLevel = record.gameObject;
		Engine.Frame();
		Host.Tap("ToRecord");
		Assert.True(button.TOPLevel.activeSelf);
		Engine.Frame();
		// One frame after the tap both fades read 0.9, one Minus step of 0.1 below the full alpha
		// an Image starts with.
		Assert.Equal(0.9f, image._Image.color.a, 3);
		Assert.Equal(0.9f, panel._Image.color.a, 3);
		Assert.True(loaded);
	}

	[Fact]
	public void AHitScoresAndAPassingOrAgedCoinCostsAPointOnce()
	{
		var arm = Arm<TOPArm_1>();
		var coin = Coin(arm);
		var passing = Coin(arm);
		var aged = Coin(arm);
		var trigger = Host.Add<Trigger_1>("Trigger_1");
		Engine.Frame();
		Shot();
		Host.Enter(coin, Host.Ball());
		Engine.Frame();
		Assert.Equal("1", arm.ScoreText.text);
		// ShootingPoints is back at 1 after the shot, so a hit returns the spent point.
		Assert.Equal(1, arm.ShootingPoints);
		Assert.True(coin == null && GameObject.Find("Ball(Clone)") == null);

		arm.Score = 5;
		// The same coin enters the trigger twice, but the score drops only once, from 5 to 4.
		Host.Enter(trigger.gameObject, passing);
		Host.Enter(trigger.gameObject, passing);
		Assert.Equal(4, arm.Score);
		Engine.Run(1f);
		Assert.True(passing == null && aged != null);
		// About 11.8 s after creation the untouched coin has aged out and cost one more point, 4
		// to 3, while the passing coin was already gone after one second.
		Engine.Run(10.8f);
		Assert.Equal(3, arm.Score);
		Assert.True(aged == null);
	}

	[Fact]
	public void TheGameIsOverWhenTheTimeRunsOutWithNoShotLeft()
	{
		var arm = Arm<TOPArm_1>();
		var clock = Host.Add<FonTimer>("FonTimer");
		clock.TimeText = Host.Add<Text>("TimeText");
		clock.Timer = Host.Add<Timer>("Timer");
		Engine.Frame();
		Shot();
		// With GameOverTime 4, the game is still on at 3.9 s after the shot and over at 4.1 s,
		// with TOPDead shown.
		Engine.Run(3.9f);
		Assert.False(arm.GameOver);
		Engine.Run(0.2f);
		Assert.True(arm.GameOver && arm.TOPDead.activeSelf);
		arm.ShootingPoints = 1;
		Shot();
		Assert.Single(GameObject.FindGameObjectsWithTag("Ball"));
		// This brings the clock to about 61.6 s of run time before its text is checked.
		Engine.Run(57.5f);
		Assert.Equal("1 : 1", clock.TimeText.text);
	}

	[Fact]
	public void AHitHidesTheCoinThenStartsANewRound()
	{
		var arm = Arm<TOPArm_2>();
		var coin = Host.Add<TopCoin_2>("TopCoin_2");
		coin.TOPArm_2 = arm;
		coin.gameObject.AddComponent<AudioSource>();
		var sprite = coin.gameObject.AddComponent<SpriteRenderer>();
		var collider = coin.gameObject.AddComponent<CircleCollider2D>();
		coin.TopBaza = Host.Make("TopBaza");
		coin.Camers = new[] { Host.Make("Camera 1"), Host.Make("Camera 2") };
		coin.Aln_2 = Host.Add<Aln_2>("Aln_2");
		coin.Aln_2.enabled = false;
		Engine.Frame();
		Shot();
		Host.Enter(coin.gameObject, Host.Ball());
		Assert.Equal(1, arm.Score);
		Assert.Equal(1, arm.ShootingPoints);
		Assert.True(coin.GetComponent<AudioSource>().isPlaying);
		// A hit hides the coin by turning off its sprite and collider instead of destroying it;
		// both are back within 2.1 s.
		Assert.False(sprite.enabled || collider.enabled);
		Engine.Run(2.1f);
		Assert.True(sprite.enabled && collider.enabled);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Ball"));
		// The new round puts TopBaza at an x between -39.024 and -30.94 and leaves exactly one of
		// the two cameras active.
		Assert.InRange(coin.TopBaza.transform.position.x, -39.024f, -30.94f);
		Assert.Single(coin.Camers, camera => camera.activeSelf);
		Assert.Equal(1, coin.Aln_2.Transparency);
	}
}
