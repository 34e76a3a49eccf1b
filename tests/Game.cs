using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The scripts share statics across scenes, so tests run one at a time and each starts afresh.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Starts the game as example/ does, after putting every static back as it was.</summary>
static class Game {

	static readonly List<(FieldInfo field, object value)> initial = new List<(FieldInfo, object)> ();

	static Game () {
		foreach (System.Type type in new [] { typeof (Engine), typeof (LevelManager), typeof (Scenes) }.SelectMany (t => t.Assembly.GetTypes ())) {
			if (!type.ContainsGenericParameters) {
				RuntimeHelpers.RunClassConstructor (type.TypeHandle);
				foreach (FieldInfo field in type.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where (f => !f.IsLiteral)) {
					initial.Add ((field, field.GetValue (null)));
				}
			}
		}
	}

	public static void Start () {
		foreach (var (field, value) in initial) {
			if (value is IList list) {
				list.Clear ();
			} else if (value is IDictionary dictionary) {
				dictionary.Clear ();
			} else if (!field.IsInitOnly) {
				field.SetValue (null, value);
			}
		}
		Scenes.Register ();
		Load ("StartScene");
	}

	/// <summary>Loads a scene as LevelManager does and runs its first frame.</summary>
	public static void Load (string scene) {
		SceneManager.LoadScene (scene);
		Program.Frame ();
	}

	public static void Play (int level) {
		Start ();
		LevelManager.selectedLevelno = level;
		Load ("GameScene");
	}

	public static void Do (params string[] commands) {
		foreach (string command in commands) {
			Program.Run (command);
		}
	}

	/// <summary>The newest object of that name, active or not.</summary>
	public static GameObject Get (string name) {
		return Engine.Objects.Last (o => o.name == name);
	}

	public static T Get<T> (string name) {
		return Get (name).GetComponent<T> ();
	}

	public static string Scene => SceneManager.GetActiveScene ().name;

	public static bool Vibrated () {
		return AndroidJavaObject.calls.Any (c => c.method == "vibrate" && (long)c.args [0] == 50);
	}

	public static void DrawLine () {
		Do ("press 0 0", "drag 1 0", "drag 2 1", "release");
	}
}
