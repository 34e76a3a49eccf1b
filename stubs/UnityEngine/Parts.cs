// Stand-in for Unity, not the engine: components that only hold values (no physics, no drawing, no
// sound), and the UI parts that the game's scripts use.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Rigidbody2D : Component {
		public RigidbodyType2D bodyType { get; set; }
		public float mass { get; set; } = 1;
		public Vector2 velocity { get; set; }
		public CollisionDetectionMode2D collisionDetectionMode { get; set; }
	}

	public class Collider2D : Behaviour {
	}

	public class PolygonCollider2D : Collider2D {
		public Vector2[] points { get; set; } = new Vector2[0];
	}

	/// <summary>A contact that the host delivers.</summary>
	public class Collision2D {

		public GameObject gameObject { get; }

		public Collision2D (GameObject gameObject) {
			this.gameObject = gameObject;
		}
	}

	public class LineRenderer : Component {

		Vector3[] positions = new Vector3[0];

		public int positionCount {
			get => positions.Length;
			set => Array.Resize (ref positions, value);
		}

		public void SetPosition (int index, Vector3 position) {
			positions [index] = position;
		}
	}

	public class SpriteRenderer : Component {
		public Color color { get; set; }
	}

	public class Sprite : Object {
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {

		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public float volume { get; set; } = 1;
		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = true;
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text { get; set; } = "";
		public Color color { get; set; }
		public TextAnchor alignment { get; set; }
	}

	public class Image : Behaviour {
		public Sprite sprite { get; set; }
		public Color color { get; set; }
	}

	public class Button : Behaviour {

		public bool interactable { get; set; } = true;
		public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent ();

		/// <summary>The listeners, wired by the host as the inspector does.</summary>
		public class ButtonClickedEvent {

			readonly List<Action> listeners = new List<Action> ();

			public void AddListener (Action call) {
				listeners.Add (call);
			}

			public void Invoke () {
				listeners.ForEach (call => call ());
			}
		}
	}
}
