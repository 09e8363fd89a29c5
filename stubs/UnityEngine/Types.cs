// Stand-in for the Unity engine: values, time, saved settings, input, the scene list and the
// components that the scripts call, with only what they call.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			var way = target - current;
			float distance = way.magnitude;
			return distance <= maxDistanceDelta ? target : current + way * (maxDistanceDelta / distance);
		}
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public float magnitude => (float)Math.Sqrt(x * x + y * y);
		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	// Held as its Euler angles, which is all the scripts use.
	public struct Quaternion
	{
		public Vector3 eulerAngles;
		public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Color32
	{
		public byte r, g, b, a;
		public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	// Kept for the run of the program.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out int value) ? value : defaultValue;
		public static void SetInt(string key, int value) => ints[key] = value;
		public static void DeleteAll() => ints.Clear();
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) => random.Next(min, max);
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	// The host presses a button (a tap): it is down for the next frame.
	public static class Input
	{
		internal static readonly HashSet<string> pressed = new HashSet<string>();
		public static void Press(string buttonName) => pressed.Add(buttonName);
		public static bool GetButton(string buttonName) => pressed.Contains(buttonName);
		public static bool GetButtonDown(string buttonName) => pressed.Contains(buttonName);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Application
	{
		[Obsolete("Use SceneManager.LoadScene")]
		public static void LoadLevel(string name) => SceneManager.LoadScene(name);
		[Obsolete("Use SceneManager.LoadScene")]
		public static void LoadLevel(int index) => SceneManager.LoadScene(index);
		[Obsolete("Use SceneManager.GetActiveScene")]
		public static int loadedLevel => SceneManager.loaded;
		// There is no browser here: the address is printed.
		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public float time;
		public void Play() { isPlaying = true; time = 0; }
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public class Animator : Behaviour { }

	public enum RigidbodyType2D { Dynamic, Kinematic, Static }

	// Physics does not run: forces are only added up.
	public class Rigidbody2D : Component
	{
		public float gravityScale = 1;
		public RigidbodyType2D bodyType;
		public Vector2 totalForce;
		public void AddForce(Vector2 force) => totalForce += force;
	}

	public class Collider2D : Behaviour { }
	public class BoxCollider2D : Collider2D { }
	public class CircleCollider2D : Collider2D { }

	public class Collision2D
	{
		public GameObject gameObject;
		public Vector2 relativeVelocity;
	}

	public class Sprite : Object { }

	public class SpriteRenderer : Behaviour
	{
		public Color color = new Color(1, 1, 1);
		public Sprite sprite;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class MeshRenderer : Component
	{
		public string sortingLayerName;
		public int sortingOrder;
	}
}

namespace UnityEngine.SceneManagement
{
	// The scene list: the host registers the code that lays each scene, in build order. A load
	// takes effect at the end of the frame.
	public static class SceneManager
	{
		static readonly List<string> names = new List<string>();
		static readonly List<Action> layouts = new List<Action>();
		internal static int pending = -1, loaded = -1;

		public static void Register(string sceneName, Action lay)
		{
			int index = names.IndexOf(sceneName);
			if (index >= 0) layouts[index] = lay;
			else { names.Add(sceneName); layouts.Add(lay); }
		}

		public static void LoadScene(string sceneName)
		{
			int index = names.IndexOf(sceneName);
			if (index < 0) throw new ArgumentException("Scene '" + sceneName + "' is not registered");
			pending = index;
		}

		public static void LoadScene(int sceneBuildIndex) => pending = sceneBuildIndex;

		internal static void Lay(int index)
		{
			loaded = index;
			layouts[index]();
		}
	}
}

namespace UnityEngine.Events
{
	public class UnityEvent
	{
		readonly List<Action> calls = new List<Action>();
		public void AddListener(Action call) => calls.Add(call);
		public void Invoke() { foreach (var call in calls.ToArray()) call(); }
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Color color = new Color(1, 1, 1);
		public float fillAmount = 1;
	}

	public class Text : Behaviour
	{
		public string text;
	}

	// Invoking onClick is a tap.
	public class Button : Behaviour
	{
		public readonly Events.UnityEvent onClick = new Events.UnityEvent();
	}
}
