/*
 * Drives the level flow through taps and trigger entries: Play sets up the slot and level for the
 * saved MaxLevel, a taken coin adds time and opens the gate, and a ball entering the current slot
 * wins. Several assertions read static or saved state, such as GameController.Level,
 * StartButton.Start_in_Start and the MaxLevel preference, rather than the scene objects.
 */
using UnityEngine;
using Xunit;

// Starting, playing and winning a level.
public class LevelTests : Fresh
{
	[Fact]
	public void PlayShowsTheCurrentLevelAndLetsTheArmShoot()
	{
		var gameController = Launch(health: 1, maxLevel: 1);
		Host.Tap("Play");
		Engine.Frame();
		// With maxLevel 1 the second slot is the active one, so the slot index follows the saved
		// level.
		Assert.True(gameController.Slots[1].activeSelf);
		Assert.False(gameController.Slots[0].activeSelf);
		Assert.True(gameController.Shoot.enabled);
		Assert.False(Shown("StartComplect"));
		var levels = gameController.GetComponent<LevelController>();
		Assert.True(levels.Levels[0].activeSelf);
		Assert.False(levels.Levels[1].activeSelf);
		Assert.Same(levels.Levels[1].transform, levels.Level_Lok.transform.parent);
	}

	[Fact]
	public void ATakenCoinCountsGivesTimeAndOpensTheGate()
	{
		var gameController = Launch(health: 1);
		Host.Tap("Play");
		Shot();
		var coin = GameObject.Find("Coin");
		var gate = GameObject.Find("Laws").GetComponent<Animator>();
		Host.Enter(coin, Host.Ball());
		Assert.Equal(3, gameController.Shoot.DeadSeconds);
		Assert.Equal(1, gameController.Slots[0].GetComponent<Slot>().CurrentCoins);
		Assert.True(coin.GetComponent<AudioSource>().isPlaying);
		// The gate animator is still off right after the coin entry and turns on only after the
		// next frame, by which time the coin has been destroyed.
		Assert.False(gate.enabled);
		Engine.Frame();
		Assert.True(gate.enabled);
		Assert.True(coin == null);
	}

	[Fact]
	public void CoinsShowOneAfterAnotherAndASpawnerCopiesEveryThreeSeconds()
	{
		var first = Host.Add<CoinEnable>("Coin 1");
		var second = Host.Add<CoinEnable>("Coin 2", active: false);
		first.NextCoin = second.gameObject;
		second.NextCoin = first.gameObject;
		Engine.Run(1.1f);
		// At 1.1 s the first coin has handed over to the second, and one second later it hands
		// back, so the pair keeps alternating.
		Assert.True(!first.gameObject.activeSelf && second.gameObject.activeSelf);
		Engine.Run(1f);
		Assert.True(first.gameObject.activeSelf && !second.gameObject.activeSelf);

		Host.Add<CoinsSpawn>("CoinsSpawn").Obstacle_ = new GameObject("Obstacle_", prefab: true) { tag = "TOPCoin" };
		Engine.Run(6.5f);
		// The count is by tag, so any other TOPCoin-tagged object would change the expected three.
		Assert.Equal(3, GameObject.FindGameObjectsWithTag("TOPCoin").Length);
	}

	[Fact]
	public void ABallInTheSlotWinsOnceAndNextStartsTheNewLevel()
	{
		var gameController = Launch(health: 1);
		Host.Tap("Play");
		Shot();
		var ball = Host.Ball();
		Host.Enter(gameController.Slots[0], ball);
		// The ball enters the slot twice, yet Level and MaxLevel both end at 1, so a win counts
		// only once.
		Host.Enter(gameController.Slots[0], ball);
		Assert.Equal(1, GameController.Level);
		Assert.True(Shown("WyN_lvl1"));
		Assert.False(Shown("WyN"));
		Assert.Equal(1, PlayerPrefs.GetInt("MaxLevel"));
		// 3.5 s is past the three-second loss delay checked in ShootTests, so a win must stop that
		// countdown.
		Engine.Run(3.5f);
		Assert.False(Shown("DEAD_h1"));

		Host.Tap("Next");
		Engine.Run(0.1f);
		var next = GameObject.Find("GameController").GetComponent<GameController>();
		Assert.Equal(1, next.CurrentLevel);
		Assert.True(next.Slots[1].activeSelf);
		Assert.True(next.Shoot.enabled);
		Assert.False(Shown("StartComplect"));
		Assert.False(StartButton.Start_in_Start);
	}

	[Fact]
	public void WinningTheLastLevelKeepsMaxLevel()
	{
		var gameController = Launch(health: 1, maxLevel: 1);
		Host.Tap("Play");
		Shot();
		Host.Enter(gameController.Slots[1], Host.Ball());
		Assert.True(Shown("WyN"));
		Assert.False(Shown("WyN_lvl1"));
		Assert.Equal(1, PlayerPrefs.GetInt("MaxLevel"));
	}
}
