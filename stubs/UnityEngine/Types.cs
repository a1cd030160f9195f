// Stand-in for the Unity engine (not the engine): values, assets, plain components and the static
// services the game's scripts call. Nothing is rendered; settings are only kept.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public override string ToString() => "(" + x.ToString("0.00") + ", " + y.ToString("0.00") + ", " + z.ToString("0.00") + ")";
	}

	// KEEPS THE EULER ANGLES IT WAS MADE FROM
	public struct Quaternion {
		public Vector3 eulerAngles;
		public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
	}

	public class Material : Object { }

	public class AnimationClip : Object {
		public float length;
	}

	/// <summary>
	/// Play only records the name; Unity plays only a clip the component holds and returns false
	/// otherwise.
	/// </summary>
	public class Animation : Component {
		public bool enabled = true;
		public AnimationClip clip;
		string _playing;
		public void Play(string animation) { _playing = animation; }
		public bool IsPlaying(string animation) => _playing == animation;
	}

	public class TextMesh : Component {
		public string text;
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class HideInInspector : Attribute { }

	public static class Resources {
		public static Object Load(string path) => Engine.assets.TryGetValue(path, out Object asset) ? asset : null;
		public static void UnloadUnusedAssets() { }
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }
		public static void LoadLevel(int index) { Engine.levelToLoad = index; }
	}

	/// <summary>
	/// Kept in memory only; Unity saves these across runs.
	/// </summary>
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> _ints = new Dictionary<string, int>();
		public static void SetInt(string key, int value) { _ints[key] = value; }
		public static int GetInt(string key) => _ints.TryGetValue(key, out int value) ? value : 0;
		public static void DeleteAll() { _ints.Clear(); }
	}

	public static class RenderSettings {
		public static Material skybox;
		public static bool fog;
	}

	public static class Screen {
		public static int sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Random {
		static readonly System.Random _random = new System.Random();
		public static int Range(int min, int max) => _random.Next(min, max);
	}
}
