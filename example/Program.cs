// The start, doing Unity's part: registers the scenes with the Unity stand-in, loads StartScene,
// then reads typed commands from standard input, one a line, and runs frames.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program {

	static void Main () {
		Scenes.Register ();
		SceneManager.LoadScene ("StartScene");
		Frame ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			Run (line);
		}
	}

	/// <summary>Runs one command, and at least one frame.</summary>
	public static void Run (string command) {
		string[] words = command.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		string first = words.ElementAtOrDefault (1);
		switch (words.FirstOrDefault ()) {
		case "click":
			Button button = Newest (first)?.GetComponent<Button> ();
			if (button != null && button.interactable) {
				button.onClick.Invoke ();
			} else {
				Console.WriteLine ("no pressable button " + first);
			}
			break;
		case "press":
		case "drag":
			Input.SetMouse (new Vector3 (float.Parse (words [1]), float.Parse (words [2]), 0), true);
			break;
		case "release":
			Input.SetMouse (Input.mousePosition, false);
			break;
		case "escape":
			Input.PressKey (KeyCode.Escape);
			break;
		case "hit":
		case "enter":
			Contact (words [0], Newest (first), Newest (words.ElementAtOrDefault (2)));
			break;
		case "wait":
			for (float time = 0; time < float.Parse (words [1]); time += 1f / 60) {
				Engine.RunFrame ();
			}
			return;
		case "show":
			Frame ();
			Show ();
			return;
		default:
			Console.WriteLine ("unknown command " + command);
			break;
		}
		Frame ();
	}

	/// <summary>A frame; after a scene load, also the new scene's first frame, as in Unity.</summary>
	public static void Frame () {
		if (Engine.RunFrame ()) {
			Engine.RunFrame ();
		}
	}

	/// <summary>The newest active object of that name, as drawn lines share one.</summary>
	static GameObject Newest (string name) {
		return Engine.Objects.LastOrDefault (o => o.name == name && o.activeInHierarchy);
	}

	static void Contact (string kind, GameObject a, GameObject b) {
		if (a == null || b == null) {
			Console.WriteLine ("no such object");
		} else if (kind == "hit") {
			a.SendMessage ("OnCollisionEnter2D", new Collision2D (b));
			b.SendMessage ("OnCollisionEnter2D", new Collision2D (a));
		} else {
			b.SendMessage ("OnTriggerEnter2D", a.GetComponent<Collider2D> ());
			a.SendMessage ("OnTriggerEnter2D", b.GetComponent<Collider2D> ());
		}
	}

	static void Show () {
		Console.WriteLine ("scene " + SceneManager.GetActiveScene ().name);
		foreach (GameObject shown in Engine.Objects.Where (o => o.activeInHierarchy)) {
			Text text = shown.GetComponent<Text> ();
			Image image = shown.GetComponent<Image> ();
			Button button = shown.GetComponent<Button> ();
			MusicPlayer music = shown.GetComponent<MusicPlayer> ();
			if (text != null) {
				Console.WriteLine (shown.name + ": " + text.text);
			}
			if (image != null && image.enabled && image.sprite != null) {
				Console.WriteLine (shown.name + ": sprite " + image.sprite.name);
			}
			if (button != null && !button.interactable) {
				Console.WriteLine (shown.name + ": not pressable");
			}
			if (music != null) {
				Console.WriteLine (shown.name + ": volume " + music.music.volume);
			}
		}
	}
}
