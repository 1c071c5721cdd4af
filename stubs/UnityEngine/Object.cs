// Stands in for Unity's engine (UnityEngine.dll), which can't run here: objects, components and
// messages, as a Unity 4 player runs them. Not Unity's code; written from what the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>
		/// Only this conversion treats a destroyed object as gone; == is not overridden, so a
		/// destroyed object still compares unequal to null here, while in Unity == null is true for
		/// it.
		/// </summary>
		public static implicit operator bool(Object o) {
			return o != null && !o.destroyed;
		}

		// Takes effect at the end of the frame.
		public static void Destroy(Object o) {
			Player.doomed.Add(o);
		}

		// Copies the object, its components' fields and its children; fields that point into the
		// copied objects point at the copies.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			Dictionary<object, object> copies = new Dictionary<object, object>();
			GameObject g = Copy((GameObject)original, copies);
			g.name += "(Clone)";
			foreach (KeyValuePair<object, object> pair in copies) {
				if (pair.Key is GameObject || pair.Key is Transform) continue;
				// Every instance field is copied, private and non-serialized ones too, where Unity
				// copies only serialized fields; an array or list is shared with the original
				// rather than copied, and references inside it are not redirected to the copies,
				// unlike Unity.
				for (Type t = pair.Key.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType) {
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						object value = f.GetValue(pair.Key), copy;
						f.SetValue(pair.Value, value != null && copies.TryGetValue(value, out copy) ? copy : value);
					}
				}
			}
			g.transform.position = position;
			g.transform.rotation = rotation;
			if (g.activeSelf) GameObject.Enable(g);
			return g;
		}

		static GameObject Copy(GameObject original, Dictionary<object, object> copies) {
			GameObject g = new GameObject(original.name);
			g.tag = original.tag;
			g.activeSelf = original.activeSelf;
			g.transform.localPosition = original.transform.localPosition;
			g.transform.rotation = original.transform.rotation;
			g.transform.localScale = original.transform.localScale;
			copies[original] = g;
			copies[original.transform] = g.transform;
			foreach (Component c in original.components) {
				if (c is Transform) continue;
				Component copy = (Component)Activator.CreateInstance(c.GetType());
				copy.gameObject = g;
				g.components.Add(copy);
				copies[c] = copy;
			}
			foreach (Transform child in original.transform) {
				Copy(child.gameObject, copies).transform.parent = g.transform;
			}
			return g;
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class GameObject : Object {
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name) {
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public bool activeSelf { get; internal set; }
		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) {
			bool was = activeInHierarchy;
			activeSelf = value;
			// Only activation fires anything here; deactivating calls no OnDisable, where Unity
			// calls it.
			if (!was && activeInHierarchy) Enable(this);
		}

		// OnEnable on each enabled behaviour of what has become active.
		internal static void Enable(GameObject g) {
			foreach (Component c in g.components.ToArray()) {
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null && b.enabled) Player.Call(b, "OnEnable", null);
			}
			foreach (Transform child in g.transform) {
				if (child.gameObject.activeSelf) Enable(child.gameObject);
			}
		}

		public T AddComponent<T>() where T : Component, new() {
			return (T)Add(new T());
		}

		public Component AddComponent(string className) {
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies()) {
				Type t = a.GetType(className);
				if (t != null) return Add((Component)Activator.CreateInstance(t));
			}
			return null;
		}

		Component Add(Component c) {
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour && activeInHierarchy) Player.Call(c, "OnEnable", null);
			return c;
		}

		public T GetComponent<T>() where T : Component {
			foreach (Component c in components) {
				if (c is T) return (T)c;
			}
			return null;
		}

		// Calls the method on every behaviour of an active object, with no argument or one.
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			bool received = false;
			if (activeInHierarchy) {
				foreach (Component c in components.ToArray()) {
					if (c is MonoBehaviour && Player.Call(c, methodName, value)) received = true;
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver) {
				Debug.Log("SendMessage " + methodName + " has no receiver!");
			}
		}

		public void SendMessage(string methodName, SendMessageOptions options) {
			SendMessage(methodName, null, options);
		}

		/// <summary>
		/// An undefined tag just gives null here, where Unity throws.
		/// </summary>
		public static GameObject FindWithTag(string tag) {
			foreach (GameObject g in all) {
				if (g.tag == tag && g.activeInHierarchy) return g;
			}
			return null;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Collider collider { get { return gameObject.collider; } }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			gameObject.SendMessage(methodName, value, options);
		}

		public void SendMessage(string methodName, SendMessageOptions options) {
			gameObject.SendMessage(methodName, null, options);
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
		// Each running coroutine and the time it wakes at.
		internal List<KeyValuePair<IEnumerator, double>> routines = new List<KeyValuePair<IEnumerator, double>>();

		public void StartCoroutine(IEnumerator routine) {
			if (!routine.MoveNext()) return;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			routines.Add(new KeyValuePair<IEnumerator, double>(routine, Player.time + (wait != null ? wait.seconds : Time.deltaTime)));
		}

		internal void Resume() {
			foreach (KeyValuePair<IEnumerator, double> r in routines.ToArray()) {
				if (Player.time < r.Value) continue;
				routines.Remove(r);
				StartCoroutine(r.Key);
			}
		}

		public static void print(object message) {
			Debug.Log(message);
		}
	}

	// Position is the parent's position plus the local position; rotation and scale are the object's own.
	public class Transform : Component, IEnumerable {
		Transform _parent;
		List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent {
			get { return _parent; }
			set {
				if (_parent != null) _parent.children.Remove(this);
				_parent = value;
				if (value != null) value.children.Add(this);
			}
		}

		public Vector3 position {
			// Parent rotation and scale are ignored: a child at local (1, 0, 0) under a parent at
			// (10, 0, 0) with scale 2 is at (11, 0, 0) here but at (12, 0, 0) in Unity.
			get { return _parent == null ? localPosition : _parent.position + localPosition; }
			set { localPosition = _parent == null ? value : value - _parent.position; }
		}

		public void Translate(Vector3 translation) {
			position = position + rotation * translation;
		}

		public void Rotate(Vector3 eulerAngles) {
			rotation = rotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
		}

		public IEnumerator GetEnumerator() {
			return children.ToArray().GetEnumerator();
		}
	}

	public class Collider : Component {
		public bool enabled = true;
	}

	public class AudioClip : Object {
		public AudioClip(string name) {
			this.name = name;
		}
	}

	// Plays nothing: keeps what it was told.
	public class AudioSource : Component {
		public AudioClip clip;
		public bool loop;
		public bool isPlaying;
		public AudioClip lastPlayed;

		public void Play() {
			isPlaying = true;
			lastPlayed = clip;
		}

		public void Stop() {
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip) {
			lastPlayed = clip;
		}
	}

	public class AudioListener {
		public static bool pause;
	}

	// Orthographic, one unit a pixel, the camera at the centre of a 768 x 1024 screen.
	public class Camera : Behaviour {
		public static Camera main {
			get {
				GameObject g = GameObject.FindWithTag("MainCamera");
				return g == null ? null : g.GetComponent<Camera>();
			}
		}

		public Vector3 WorldToScreenPoint(Vector3 position) {
			return position - transform.position + new Vector3(384, 512, 0);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position) {
			return position + transform.position - new Vector3(384, 512, 0);
		}
	}
}
