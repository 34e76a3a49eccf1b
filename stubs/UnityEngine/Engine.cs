// Stand-in for Unity, not the engine: scenes, frames, time, input, player prefs and the application,
// as far as the game's scripts use them, plus what a host needs to register scenes and run a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {

	public static class Engine {

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<(MonoBehaviour owner, string method, float due)> invokes = new List<(MonoBehaviour, string, float)> ();
		static readonly List<(MonoBehaviour owner, IEnumerator routine)> nextFrame = new List<(MonoBehaviour, IEnumerator)> ();
		static readonly List<(MonoBehaviour owner, IEnumerator routine)> endOfFrame = new List<(MonoBehaviour, IEnumerator)> ();
		static readonly List<(string name, Action build)> scenes = new List<(string, Action)> ();
		static bool building;
		internal static float time;
		internal static string sceneToLoad;
		internal static Scene activeScene;

		/// <summary>The objects of the scene, and the kept ones, in the order they were made.</summary>
		public static IReadOnlyList<GameObject> Objects => objects;

		/// <summary>Registers a scene, in build order, with the code that builds its objects.</summary>
		public static void AddScene (string name, Action build) {
			scenes.Add ((name, build));
		}

		/// <summary>Runs one frame; true when it ended by loading a scene.</summary>
		public static bool RunFrame (float delta = 1f / 60) {
			Time.deltaTime = delta * Time.timeScale;
			time += Time.deltaTime;
			var waiting = nextFrame.ToList ();
			nextFrame.Clear ();
			// Scripts made by a Start start in the same frame.
			for (List<MonoBehaviour> due; (due = Scripts ().Where (s => !s.started && Runs (s)).ToList ()).Count > 0;) {
				foreach (MonoBehaviour script in due.Where (Runs)) {
					script.started = true;
					Send (script, "Start");
				}
			}
			List<MonoBehaviour> scripts = Scripts ().ToList ();
			SendAll (scripts, "Update");
			foreach (var call in invokes.Where (i => i.due <= time).ToList ()) {
				invokes.Remove (call);
				if (call.owner != null) {
					Send (call.owner, call.method);
				}
			}
			waiting.ForEach (c => Resume (c.owner, c.routine));
			SendAll (scripts, "LateUpdate");
			var ending = endOfFrame.ToList ();
			endOfFrame.Clear ();
			ending.ForEach (c => Resume (c.owner, c.routine));
			bool loading = sceneToLoad != null;
			if (loading) {
				Load (sceneToLoad);
			}
			Input.EndFrame ();
			return loading;
		}

		static IEnumerable<MonoBehaviour> Scripts () {
			return objects.SelectMany (o => o.components).OfType<MonoBehaviour> ();
		}

		static bool Runs (MonoBehaviour script) {
			return script != null && script.enabled && script.gameObject.activeInHierarchy;
		}

		static void SendAll (List<MonoBehaviour> scripts, string message) {
			foreach (MonoBehaviour script in scripts.Where (s => s.started && Runs (s))) {
				Send (script, message);
			}
		}

		/// <summary>Calls a message by name; an exception is logged and the frame goes on.</summary>
		internal static void Send (MonoBehaviour script, string message, params object[] args) {
			MethodInfo method = script.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try {
				method?.Invoke (script, args);
			} catch (TargetInvocationException e) {
				Console.WriteLine (e.InnerException);
			}
		}

		/// <summary>Awake, once, for components in the scene; a scene's build wakes them at its end.</summary>
		internal static void Wake (IEnumerable<Component> components) {
			if (building) {
				return;
			}
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour> ().Where (s => !s.awoken && s.gameObject.inScene).ToList ()) {
				script.awoken = true;
				Send (script, "Awake");
			}
		}

		internal static void Resume (MonoBehaviour owner, IEnumerator routine) {
			if (owner != null && routine.MoveNext ()) {
				(routine.Current is WaitForEndOfFrame ? endOfFrame : nextFrame).Add ((owner, routine));
			}
		}

		static void Load (string name) {
			sceneToLoad = null;
			foreach (GameObject root in objects.Where (o => o.transform.parent == null && !o.kept).ToList ()) {
				root.Remove ();
			}
			int index = scenes.FindIndex (s => s.name == name);
			activeScene = new Scene { name = name, buildIndex = index };
			Console.WriteLine ("scene " + name);
			building = true;
			scenes [index].build ();
			building = false;
			Wake (Scripts ());
			foreach (MonoBehaviour script in Scripts ().ToList ()) {
				if (script != null) {
					Send (script, "OnLevelWasLoaded", index);
				}
			}
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	public static class Input {

		static bool held, down, up;
		static KeyCode? keyDown;

		public static Vector3 mousePosition { get; private set; }

		public static bool GetMouseButtonDown (int button) {
			return down;
		}

		public static bool GetMouseButtonUp (int button) {
			return up;
		}

		public static bool GetKeyDown (KeyCode key) {
			return keyDown == key;
		}

		/// <summary>For the host: moves the pointer, pressed or not; a change is this frame's down or up.</summary>
		public static void SetMouse (Vector3 position, bool pressed) {
			mousePosition = position;
			down |= pressed && !held;
			up |= !pressed && held;
			held = pressed;
		}

		/// <summary>For the host: the key is down for one frame.</summary>
		public static void PressKey (KeyCode key) {
			keyDown = key;
		}

		internal static void EndFrame () {
			down = up = false;
			keyDown = null;
		}
	}

	public class Camera {

		public static Camera main { get; } = new Camera ();

		/// <summary>Screen and world are one to one here.</summary>
		public Vector3 ScreenToWorldPoint (Vector3 position) {
			return position;
		}
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs {

		static readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public static int GetInt (string key, int defaultValue = 0) {
			return values.TryGetValue (key, out object value) ? (int)value : defaultValue;
		}

		public static float GetFloat (string key, float defaultValue = 0) {
			return values.TryGetValue (key, out object value) ? (float)value : defaultValue;
		}

		public static void SetInt (string key, int value) {
			values [key] = value;
		}

		public static void SetFloat (string key, float value) {
			values [key] = value;
		}
	}

	public static class Application {

		public static readonly List<string> openedURLs = new List<string> ();

		/// <summary>False, as in a player build; the host may set it.</summary>
		public static bool isEditor { get; set; }

		public static void OpenURL (string url) {
			Console.WriteLine ("OpenURL " + url);
			openedURLs.Add (url);
		}
	}
}

namespace UnityEngine.SceneManagement {

	public struct Scene {
		public string name;
		public int buildIndex;
	}

	public static class SceneManager {

		/// <summary>Loads at the end of the frame.</summary>
		public static void LoadScene (string sceneName) {
			Engine.sceneToLoad = sceneName;
		}

		public static Scene GetActiveScene () {
			return Engine.activeScene;
		}
	}
}
