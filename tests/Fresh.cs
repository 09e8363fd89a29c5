using UnityEngine;

// The engine stand-in is one per process: the tests run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Each test starts a new run of the game, with nothing saved.
public abstract class Fresh
{
	protected Fresh()
	{
		Engine.Reset();
		StartButton.Start_in_Start = false;
		AudioController.AudioControll = 0;
	}

	// A later launch: the first launch's gifts are already taken.
	protected static GameController Launch(int health, int maxLevel = 0)
	{
		PlayerPrefs.SetInt("Prim_Whod", 1);
		PlayerPrefs.SetInt("PerviyZahod", 5);
		PlayerPrefs.SetInt("Health", health);
		PlayerPrefs.SetInt("MaxLevel", maxLevel);
		return Host.Launch();
	}

	protected static void Shot()
	{
		Input.Press("Fire1");
		Engine.Frame();
	}

	protected static bool Shown(string name) => GameObject.Find(name) != null;
}
