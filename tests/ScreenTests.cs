/*
 * Checks the menu and screen components in isolation: the first-launch gifts and one-time rating
 * scene, the life exchange, the sound toggles with one persistent music object, the buttons,
 * fades, store link, ad countdown, splash and tap hint. Scene loads are counted with callbacks
 * registered through SceneManager.Register. Timed behaviour is checked with Engine.Run windows
 * that fall on either side of each expected change. Hud reads a named Text, and Button adds an
 * AudioSource that some tests then assign to the button's own fields.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// Launch, exchange, sound, screens, rating, ad countdown, splash and tap hint.
public class ScreenTests : Fresh
{
	/// <summary>
	/// GameObject.Find returns null for a missing name, so a renamed HUD object fails here with a
	/// NullReferenceException rather than an assertion.
	/// </summary>
	static string Hud(string name) => GameObject.Find(name).GetComponent<Text>().text;

	static T Button<T>(string name, GameObject parent = null) where T : Component, new()
	{
		var button = Host.Button<T>(name, parent);
		button.gameObject.AddComponent<AudioSource>();
		return button;
	}

	[Fact]
	public void FirstLaunchGivesLivesSpareBallsAndTrajectoryPoints()
	{
		var gameController = Host.Launch();
		Assert.Equal("3", Hud("HealthText"));
		Assert.Equal("2", Hud("Ball_s_Text"));
		Assert.Equal("5", Hud("TrajectoryText"));
		Assert.Equal("lvl : 0", Hud("LevelText"));
		// Exactly one camera is active at launch, and NewCamera with twenty cameras still leaves
		// exactly one active.
		Assert.Single(gameController.Camers, camera => camera.activeSelf);
		gameController.Camers = new GameObject[20];
		for (int i = 0; i < 20; i++) gameController.Camers[i] = Host.Make("Camera " + i);
		gameController.SendMessage("NewCamera");
		Assert.Single(gameController.Camers, camera => camera.activeSelf);

		int comments = 0;
		SceneManager.Register("Comment", () => comments++);
		Host.Add<Comment>("Comment");
		Engine.Frame();
		// The Comment component loads the Comment scene once within a frame.
		Assert.Equal(1, comments);
	}

	[Fact]
	public void TheFirstLaunchGiftsAndRatingComeOnce()
	{
		Host.Launch();
		int comments = 0;
		SceneManager.Register("Comment", () => comments++);
		Host.Add<Comment>("Comment");
		Engine.Frame();

		// A second launch must not add the gifts again: the counts stay 3, 2 and 5, and the rating
		// scene is not loaded a second time.
		Host.Launch();
		Host.Add<Comment>("Comment");
		Engine.Frame();
		Assert.Equal("3", Hud("HealthText"));
		Assert.Equal("2", Hud("Ball_s_Text"));
		Assert.Equal("5", Hud("TrajectoryText"));
		Assert.Equal(1, comments);
	}

	[Theory]
	[InlineData(2, 0, 1, 5)]
	[InlineData(0, 0, 0, 0)]
	public void ALifeIsExchangedForASpareBallOrFiveTrajectoryPointsButNothingWithoutLives(int health, int lives, int spareBalls, int trajectoryPoints)
	{
		var gameController = Launch(health);
		// Each tap spends one life: from 2 lives the two taps end at 0 lives, 1 spare ball and 5
		// trajectory points; from 0 lives neither tap changes anything.
		Host.Tap("ExchangeButton");
		Host.Tap("ExchangeButt");
		Assert.Equal(lives, gameController.Health);
		Assert.Equal(spareBalls, gameController.BallScript.Ball_s);
		Assert.Equal(trajectoryPoints, gameController.TrajectoryPoints);
	}

	[Fact]
	public void SoundButtonsMuteAndOneMusicObjectLastsAcrossLoads()
	{
		AudioGame music = null;
		SceneManager.Register("Scene", () =>
		{
			music = Host.Add<AudioGame>("Music");
			var sound = Host.Add<AudioController>("AudioController");
			sound.ButtonON = Host.Add<Button>("ON").gameObject;
			sound.ButtonOFF = Host.Add<Button>("OFF").gameObject;
			sound.ButtonON.GetComponent<Button>().onClick.AddListener(sound.SoundON);
			sound.ButtonOFF.GetComponent<Button>().onClick.AddListener(sound.SoundOFF);
		});
		SceneManager.LoadScene("Scene");
		Engine.Run(0.04f);
		var first = music;
		Assert.True(Shown("ON") && !Shown("OFF") && !AudioListener.pause);
		// Tapping ON pauses the AudioListener and swaps in the OFF button, and tapping OFF
		// unpauses it.
		Host.Tap("ON");
		Engine.Frame();
		Assert.True(Shown("OFF") && !Shown("ON") && AudioListener.pause);
		Host.Tap("OFF");
		Engine.Frame();
		Assert.False(AudioListener.pause);

		SceneManager.LoadScene("Scene");
		Engine.Run(0.04f);
		// After the reload, Instance is still the first AudioGame, and the newly loaded copy has
		// been destroyed.
		Assert.Same(first, AudioGame.Instance);
		Assert.True(first.gameObject != null);
		Assert.True(music.gameObject == null);
	}

	[Fact]
	public void ButtonsShowHideAndGoBack()
	{
		int loads = 0;
		SceneManager.Register("Scene", () =>
		{
			loads++;
			Button<BackButton>("Back");
			var home = Button<GoHomeButton>("Home");
			home.Click = home.GetComponent<AudioSource>();
		});
		var panel = Host.Make("Panel", active: false);
		var show = Button<TrueOBJ>("Show");
		show.OBJ = panel;
		show.AudioSource = show.GetComponent<AudioSource>();
		var hide = Button<FalseOBJ>("Hide", panel);
		hide.OBJ = panel;
		hide.AudioSource = hide.GetComponent<AudioSource>();
		Engine.Frame();
		Host.Tap("Show");
		Engine.Frame();
		Assert.True(panel.activeSelf);
		Host.Tap("Hide");
		Assert.False(panel.activeSelf);

		SceneManager.LoadScene("Scene");
		Engine.Run(0.04f);
		Host.Tap("Back");
		Engine.Run(0.04f);
		// Back has loaded the scene within 0.04 s, while Home plays its click at once and loads
		// only after the next frame, bringing the count to 3.
		Assert.Equal(2, loads);
		Host.Tap("Home");
		Assert.True(GameObject.Find("Home").GetComponent<AudioSource>().isPlaying);
		Engine.Frame();
		Assert.Equal(3, loads);
	}

	[Fact]
	public void FadesOutRemoveTheirObjectAndTheFadeToDarkLoadsTheGame()
	{
		int loads = 0;
		SceneManager.Register("Scene", () => loads++);
		var fade = Host.Add<Transparent>("Transparent");
		fade.gameObject.AddComponent<Image>();
		fade.Minus = 0.1f;
		fade.StartTransparency = true;
		Host.Add<Aln_2>("Aln_2").gameObject.AddComponent<Image>();
		var dark = Host.Add<TransparentPlus>("TransparentPlus");
		dark.gameObject.AddComponent<Image>().color = new Color(0, 0, 0, 0);
		dark.Plus = 0.0125f;
		// At 0.5 s the Transparent object is gone while Aln_2 remains; by 1.0 s Aln_2 is gone too,
		// and the darkening TransparentPlus loads the scene only between 1.0 s and 1.7 s.
		Engine.Run(0.5f);
		Assert.False(Shown("Transparent"));
		Assert.True(Shown("Aln_2"));
		Engine.Run(0.5f);
		Assert.False(Shown("Aln_2"));
		Assert.Equal(0, loads);
		Engine.Run(0.7f);
		Assert.Equal(1, loads);
	}

	[Fact]
	public void RatingNoGoesToTheGameAndYesOpensTheStorePage()
	{
		int loads = 0;
		SceneManager.Register("Scene", () => loads++);
		Button<CommButt>("No").NoButton = true;
		Button<CommButt>("Yes").YesButton = true;
		Engine.Frame();
		var console = Console.Out;
		var output = new StringWriter();
		// Console output is captured only around the Yes tap and restored before the asserts, so a
		// failing assert still prints normally.
		Console.SetOut(output);
		Host.Tap("Yes");
		Console.SetOut(console);
		Assert.StartsWith("OpenURL https://play.google.com/store/apps/details?id=", output.ToString());
		Host.Tap("No");
		Engine.Frame();
		// Only No loads the scene, after a frame; Yes loaded nothing.
		Assert.Equal(1, loads);
	}

	[Fact]
	public void TheAdCountsDownThirteenSecondsThenHides()
	{
		var ad = Host.Add<AdvertismentTimer>("AdvertismentTimer");
		ad.TimeText = Host.Add<Text>("TimeText");
		ad.Bar = Host.Add<Image>("Bar");
		Engine.Run(6.5f);
		// Halfway through the 13 s countdown the text reads 6 and the bar is about half filled; by
		// 13.1 s the object is inactive.
		Assert.Equal("6", ad.TimeText.text);
		Assert.InRange(ad.Bar.fillAmount, 0.45f, 0.55f);
		Assert.True(ad.gameObject.activeSelf);
		Engine.Run(6.6f);
		Assert.False(ad.gameObject.activeSelf);
	}

	[Fact]
	public void TheSplashFillsItsBarThenShowsTheShooterAndLaterAlb()
	{
		var splash = Host.Add<ZastavkaController>("Zastavka");
		splash.Bar = Host.Add<Image>("Bar");
		splash.Energy = Host.Make("Energy");
		splash.Shoot = Host.Make("Shoot", active: false);
		splash.Ball = Host.Make("Ball", active: false);
		splash.Alb = Host.Make("Alb", active: false);
		Engine.Run(2.4f);
		// By 2.4 s the bar is nearly full and Energy is still shown; by 2.6 s Energy has given way
		// to Shoot and Ball, and Alb follows by 3.0 s.
		Assert.InRange(splash.Bar.fillAmount, 0.9f, 1f);
		Assert.True(splash.Energy.activeSelf && !splash.Shoot.activeSelf);
		Engine.Run(0.2f);
		Assert.True(!splash.Energy.activeSelf && splash.Shoot.activeSelf && splash.Ball.activeSelf);
		Assert.False(splash.Alb.activeSelf);
		Engine.Run(0.4f);
		Assert.True(splash.Alb.activeSelf);
	}

	[Fact]
	public void TheTapHintShrinksThenFillsItsLineThenStartsAgain()
	{
		var hint = Host.Add<TouchController>("TouchController");
		hint.Touch = Host.Make("Touch");
		hint.Circle_Red = Host.Make("Circle_Red", active: false);
		hint.Line = Host.Add<Image>("Line");
		Engine.Run(0.2f);
		// At 0.2 s Touch has shrunk to between 2.65 and 2.99; by 0.6 s Circle_Red is on and Line
		// is partly filled, and by 1.2 s the circle is off again.
		Assert.InRange(hint.Touch.transform.localScale.x, 2.65f, 2.99f);
		Assert.False(hint.Circle_Red.activeSelf);
		Engine.Run(0.4f);
		Assert.True(hint.Circle_Red.activeSelf);
		Assert.InRange(hint.Line.fillAmount, 0.1f, 0.99f);
		Engine.Run(0.6f);
		Assert.False(hint.Circle_Red.activeSelf);
	}
}
