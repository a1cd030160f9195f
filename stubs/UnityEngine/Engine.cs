// Stand-in for the Unity engine (not the engine): the part a host drives. It holds the scene's root
// objects, the registered assets and the clock, and runs the frames: Start, Update, due Invokes and
// coroutines, then a level load that Application.LoadLevel asked for.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		internal class Pending {
			public MonoBehaviour owner;
			public double due;
			public string method;
			public IEnumerator routine;
		}

		public static readonly List<GameObject> Roots = new List<GameObject>();
		public static Action<int> SceneLoader;
		internal static readonly HashSet<GameObject> persistent = new HashSet<GameObject>();
		internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
		internal static readonly List<Pending> pending = new List<Pending>();
		internal static double time;
		internal static int levelToLoad = -1;

		// A NEW RUN: EMPTY SCENE, ASSETS, TIMERS AND PREFS
		public static void Reset() {
			Roots.Clear();
			persistent.Clear();
			assets.Clear();
			pending.Clear();
			PlayerPrefs.DeleteAll();
			time = 0;
			levelToLoad = -1;
		}

		// MAKES THE OBJECT AN ASSET THAT Resources.Load(path) RETURNS; IT LEAVES THE SCENE
		public static void Register(string path, Object asset) {
			assets[path] = asset;
			if (asset is GameObject go) Roots.Remove(go);
		}

		public static void Run(float seconds) {
			for (int frame = 0; frame < Math.Round(seconds / 0.02f); frame++) Step(0.02f);
		}

		public static void Step(float deltaTime) {
			time += deltaTime;
			foreach (GameObject go in All()) {
				foreach (MonoBehaviour behaviour in go.components.OfType<MonoBehaviour>().ToList()) {
					if (!go.InScene || !go.activeInHierarchy) continue;
					if (!behaviour.started) {
						behaviour.started = true;
						Call(behaviour, "Start");
					}
					Call(behaviour, "Update");
				}
			}
			foreach (Pending due in pending.Where(p => p.due <= time).OrderBy(p => p.due).ToList()) {
				if (!pending.Remove(due) || !due.owner.gameObject.InScene) continue;
				if (due.method != null) Call(due.owner, due.method);
				else if (due.owner.gameObject.activeInHierarchy) Resume(due.owner, due.routine);
			}
			if (levelToLoad >= 0) {
				Roots.RemoveAll(go => !persistent.Contains(go));
				Application.loadedLevel = levelToLoad;
				levelToLoad = -1;
				SceneLoader(Application.loadedLevel);
			}
		}

		internal static void Resume(MonoBehaviour owner, IEnumerator routine) {
			if (!routine.MoveNext()) return;
			double wait = routine.Current is WaitForSeconds seconds ? seconds.seconds : 0;
			pending.Add(new Pending { owner = owner, routine = routine, due = time + wait });
		}

		internal static List<GameObject> All() => Roots.ToList().SelectMany(root => root.Tree()).ToList();
		internal static IEnumerable<GameObject> Active() => All().Where(go => go.activeInHierarchy);

		internal static void Call(Component component, string methodName) {
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			component.GetType().GetMethod(methodName, flags, Type.EmptyTypes)?.Invoke(component, flags | BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}
