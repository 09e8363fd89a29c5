// Starts the game scene and plays it: Play, a shot that takes the coin and wins the level, Next,
// and a shot into the trap. The HUD and the panels shown are printed after each step.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

Host.Launch();
Print("launch");
Host.Tap("Play");
Engine.Frame();
Print("Play");
Input.Press("Fire1");
Engine.Run(0.2f);
Host.Enter(GameObject.Find("Coin"), Host.Ball());
Engine.Frame();
Host.Enter(GameObject.Find("Level 0"), Host.Ball());
Engine.Frame();
Print("shot: coin, slot");
Host.Tap("Next");
Engine.Run(0.1f);
Print("Next");
Input.Press("Fire1");
Engine.Run(0.2f);
Host.Enter(GameObject.Find("DeadTrap"), Host.Ball());
Engine.Run(3.5f);
Print("shot: trap");

void Print(string step)
{
	string Hud(string name) => GameObject.Find(name).GetComponent<Text>().text;
	var shown = Host.Panels.Where(name => GameObject.Find(name) != null);
	Console.WriteLine($"{step,-16} | {Hud("LevelText")} | lives {Hud("HealthText")} | trajectory {Hud("TrajectoryText")}"
		+ $" | spare balls {Hud("Ball_s_Text")} | MaxLevel {PlayerPrefs.GetInt("MaxLevel")} | shown: {string.Join(", ", shown)}");
}
