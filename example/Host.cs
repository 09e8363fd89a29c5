// The host's part, which the engine does from the scene files: it lays the game scene "Scene"
// and hands taps and contacts to the objects.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
	public static readonly string[] Panels = { "WyN", "WyN_lvl1", "DEAD", "DEAD_h1", "DEAD_lvl1" };

	public static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		var made = new GameObject(name);
		made.transform.parent = parent?.transform;
		made.SetActive(active);
		return made;
	}

	public static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component, new()
		=> Make(name, parent, active).AddComponent<T>();

	public static void Tap(string button) => GameObject.Find(button).GetComponent<Button>().onClick.Invoke();

	public static void Enter(GameObject trigger, GameObject ball) => trigger.SendMessage("OnTriggerEnter2D", ball.GetComponent<Collider2D>());

	public static GameObject Ball() => GameObject.FindGameObjectsWithTag("Ball")[0];

	public static GameObject BallPrefab()
	{
		var ball = new GameObject("Ball", prefab: true) { tag = "Ball" };
		ball.AddComponent<Ball>();
		ball.AddComponent<CircleCollider2D>();
		ball.AddComponent<Rigidbody2D>();
		return ball;
	}

	// Loads "Scene" as the game's start does, and runs its first frame.
	public static GameController Launch()
	{
		SceneManager.Register("Scene", LayScene);
		SceneManager.LoadScene("Scene");
		Engine.Frame();
		Engine.Frame();
		return GameObject.Find("GameController").GetComponent<GameController>();
	}

	public static T Button<T>(string name, GameObject parent = null) where T : Component, new()
	{
		var button = Add<T>(name, parent);
		button.gameObject.AddComponent<Button>();
		return button;
	}

	static GameObject Level(int number, GameController gameController)
	{
		var level = Make("Level " + number, active: false);
		level.AddComponent<Slot>().GameController = gameController;
		level.AddComponent<AudioSource>();
		return level;
	}

	public static void LayScene()
	{
		var gameController = Add<GameController>("GameController");
		var levels = gameController.gameObject.AddComponent<LevelController>();
		gameController.TrajectoryText = Add<Text>("TrajectoryText");
		gameController.LevelText = Add<Text>("LevelText");
		gameController.HealthText = Add<Text>("HealthText");
		gameController.WyN = Make("WyN", active: false);
		gameController.WyN_lvl1 = Make("WyN_lvl1", active: false);
		gameController.DEAD = Make("DEAD", active: false);
		gameController.DEAD_h1 = Make("DEAD_h1", active: false);
		gameController.DEAD_lvl1 = Make("DEAD_lvl1", active: false);
		gameController.Camers = new[] { Make("Main Camera"), Make("Main Camera (2)") };
		foreach (var camera in gameController.Camers) camera.tag = "MainCamera";

		var arm = gameController.ARM = Make("ARM");
		arm.AddComponent<Animator>();
		var shoot = gameController.Shoot = arm.AddComponent<Shoot>();
		shoot.enabled = false;
		shoot.Speed = 10;
		shoot.ShootingPoints = 1;
		shoot.BallPrefab = BallPrefab();
		shoot.Path = Make("Path").transform;
		shoot.Path.position = new Vector3(6, 2, 0);
		shoot.Trajectory = Make("Trajectory", arm, false);
		var angle = Add<ARMUnghi>("ARMUnghi");
		angle.ARM = arm;
		angle.gameObject.AddComponent<TextMesh>();
		angle.gameObject.AddComponent<MeshRenderer>();

		var startScreen = Make("StartComplect");
		var play = Button<StartButton>("Play", startScreen);
		play.GameController = gameController;
		play.Shoot = shoot;
		play.StartComplect = startScreen;
		foreach (var panel in new[] { gameController.WyN, gameController.WyN_lvl1 })
		{
			var next = Button<WinNextButt>("Next", panel);
			next.GameController = gameController;
			next.StartButton = play;
		}

		var balls = gameController.BallScript = Button<BallScript>("BallScript");
		balls.gameObject.AddComponent<Image>();
		balls.Ball_s_Text = Add<Text>("Ball_s_Text");
		balls.GameController = gameController.gameObject;
		balls.Win_AudioSource = balls.gameObject.AddComponent<AudioSource>();
		balls.No_Win_AudioSource = Add<AudioSource>("No_Win_AudioSource");
		balls.Shoot = shoot;
		balls.Lok_Spawn_Balls = Make("Lok_Spawn_Balls");
		balls.Balls_Plus_Unu = new GameObject("Balls_Plus_Unu", prefab: true);
		balls.Balls_Plus_Unu.AddComponent<BallsPlusUnu>().Lok_Spawn_Balls = balls.Lok_Spawn_Balls;

		var trajectory = Button<TrajectoryButt>("TrajectoryButt");
		trajectory.GameController = gameController;
		trajectory.ARM = arm;
		trajectory.AudioSource = trajectory.gameObject.AddComponent<AudioSource>();
		var exchangeBall = Button<ExchangeButton>("ExchangeButton");
		exchangeBall.GameController = gameController;
		exchangeBall.BallScript = balls;
		exchangeBall.ClickAudio = exchangeBall.gameObject.AddComponent<AudioSource>();
		var exchangeTrajectory = Button<ExchangeButt>("ExchangeButt");
		exchangeTrajectory.GameController = gameController;
		exchangeTrajectory.AudioSource = exchangeTrajectory.gameObject.AddComponent<AudioSource>();

		var first = Level(0, gameController);
		var gate = first.AddComponent<LawsDestroy>();
		gate.MaxCoins = 1;
		gate.Laws = Make("Laws", first);
		gate.Laws.AddComponent<Animator>().enabled = false;
		var coin = Add<Coin>("Coin", first);
		coin.gameObject.AddComponent<CircleCollider2D>();
		coin.Slot = first;
		coin.Audio = coin.gameObject.AddComponent<AudioSource>();
		coin.Shoot = shoot;
		var second = Level(1, gameController);
		var trap = Add<DeadTrap>("DeadTrap", second);
		trap.Shoot = shoot;
		trap.gameObject.AddComponent<AudioSource>();
		trap.gameObject.AddComponent<SpriteRenderer>();
		gameController.Slots = new[] { first, second };

		levels.Level_Lok = Make("Level_Lok");
		levels.Levels = new[] { Make("Level icon 0", active: false), Make("Level icon 1", active: false) };
	}
}
