// Stand-in for Unity, not the engine: the objects, components and messages that the game's scripts
// use. There is no physics and no rendering; the host delivers contacts and values are only stored.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {

		public string name { get; set; }
		internal bool destroyed;

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator == (Object a, Object b) {
			bool aNull = ReferenceEquals (a, null) || a.destroyed;
			bool bNull = ReferenceEquals (b, null) || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}

		/// <summary>
		/// Removal happens at once here, whereas Unity destroys the object only after the current
		/// frame's update loop.
		/// </summary>
		public static void Destroy (Object obj) {
			if (obj is GameObject gameObject) {
				gameObject.Remove ();
			} else if (obj is Component component && component != null) {
				component.destroyed = true;
				component.gameObject.components.Remove (component);
			}
		}

		public static void DontDestroyOnLoad (Object target) {
			((target as Component)?.gameObject ?? (GameObject)target).kept = true;
		}

		/// <summary>
		/// Clones the object with its children and components, "NAME(Clone)"; references inside the
		/// cloned hierarchy point at the clone's own parts.
		/// </summary>
		public static GameObject Instantiate (GameObject original) {
			var map = new Dictionary<Object, Object> ();
			GameObject clone = original.Clone (map, null);
			clone.name = original.name + "(Clone)";
			List<Component> components = map.Values.OfType<Component> ().ToList ();
			foreach (Component component in components) {
				component.Remap (map);
			}
			Engine.Wake (components);
			return clone;
		}

		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			GameObject clone = Instantiate (original);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}
	}

	public class GameObject : Object {

		internal readonly List<Component> components = new List<Component> ();
		internal bool kept;
		internal bool inScene = true;

		public string tag = "Untagged";
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;
		public GameObject gameObject => this;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add (transform);
			Engine.objects.Add (this);
		}

		/// <summary>
		/// Only the flag changes here; Unity also calls OnEnable or OnDisable on the object's
		/// scripts, which this stub never does.
		/// </summary>
		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T { gameObject = this };
			components.Add (component);
			Engine.Wake (new [] { component });
			return component;
		}

		/// <summary>
		/// Calls the method on every script of the object, as Unity's SendMessage does.
		/// </summary>
		public void SendMessage (string methodName, object value) {
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour> ().ToList ()) {
				Engine.Send (script, methodName, value);
			}
		}

		/// <summary>Finds the first active object in the scene with that name.</summary>
		public static GameObject Find (string name) {
			// The name is compared whole here, unlike Unity, which reads a name containing a slash
			// as a path through the hierarchy.
			return Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}

		internal void Remove () {
			foreach (Transform child in transform.children.ToList ()) {
				child.gameObject.Remove ();
			}
			transform.SetParent (null);
			destroyed = true;
			components.ForEach (c => c.destroyed = true);
			Engine.objects.Remove (this);
		}

		/// <summary>Takes a host-built object and its children out of the scene, as a prefab.</summary>
		public void MakePrefab () {
			inScene = false;
			Engine.objects.Remove (this);
			foreach (Transform child in transform.children) {
				child.gameObject.MakePrefab ();
			}
		}

		internal GameObject Clone (Dictionary<Object, Object> map, Transform parent) {
			var clone = new GameObject (name) { tag = tag, activeSelf = activeSelf };
			map [this] = clone;
			map [transform] = clone.transform;
			clone.transform.position = transform.position;
			clone.transform.rotation = transform.rotation;
			clone.transform.SetParent (parent);
			foreach (Component component in components.Skip (1)) {
				Component copy = component.Copy ();
				copy.gameObject = clone;
				clone.components.Add (copy);
				map [component] = copy;
			}
			foreach (Transform child in transform.children) {
				child.gameObject.Clone (map, clone.transform);
			}
			return clone;
		}
	}

	public class Component : Object {

		internal bool awoken;
		internal bool started;

		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		internal Component Copy () {
			var copy = (Component)MemberwiseClone ();
			copy.awoken = copy.started = false;
			return copy;
		}

		/// <summary>Points fields at the clone's parts and gives the clone its own arrays.</summary>
		internal void Remap (Dictionary<Object, Object> map) {
			for (Type type = GetType (); type != typeof (Component); type = type.BaseType) {
				foreach (FieldInfo field in type.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object value = field.GetValue (this);
					if (value is Object original && map.TryGetValue (original, out Object clone)) {
						field.SetValue (this, clone);
					} else if (value is Array array) {
						field.SetValue (this, array.Clone ());
					}
				}
			}
		}
	}

	public class Transform : Component {

		internal readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		/// <summary>
		/// This is a plain stored value, so moving a parent leaves its children's positions as they
		/// were, whereas Unity moves the children with it.
		/// </summary>
		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; }
		public int childCount => children.Count;

		public Transform parent => parentTransform;

		public void SetParent (Transform value) {
			parentTransform?.children.Remove (this);
			parentTransform = value;
			value?.children.Add (this);
		}

		public Transform GetChild (int index) {
			return children [index];
		}

		public void Rotate (Vector3 eulers) {
			rotation = new Quaternion (rotation.eulerAngles + eulers);
		}
	}

	public class Behaviour : Component {
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour {

		public static void print (object message) {
			Console.WriteLine (message);
		}

		/// <summary>Calls the method after that many seconds of scaled time.</summary>
		public void Invoke (string methodName, float time) {
			Engine.invokes.Add ((this, methodName, Engine.time + time));
		}

		/// <summary>
		/// Any yielded value other than WaitForEndOfFrame resumes one frame later here, whereas
		/// Unity honours waits such as WaitForSeconds.
		/// </summary>
		public void StartCoroutine (IEnumerator routine) {
			Engine.Resume (this, routine);
		}
	}

	public class WaitForEndOfFrame {
	}
}
