// Plain stand-in for the Unity engine, which is not rebuilt: only the members that src/ and host/ call.
// Engine plays the Unity player's part: it builds a scene through the host, calls the scripts'
// Awake, OnEnable, Start, Update and OnDisable by name, runs coroutines in scaled time and loads
// scenes at the end of a frame. Nothing is drawn and no sound is played: audio and animations log a line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }

		public static Vector3 operator - (Vector3 v) { return new Vector3 (-v.x, -v.y, -v.z); }

		public static Vector3 operator * (Vector3 v, float f) { return new Vector3 (v.x * f, v.y * f, v.z * f); }

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}

	public class GameObject
	{
		public string name;
		public string tag = "Untagged";
		public readonly Transform transform;
		readonly List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = (Transform)AddComponent (typeof (Transform));
			Engine.Objects.Add (this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		/// <summary>
		/// Runs OnEnable or OnDisable on this object and its children whose shown state changes.
		/// </summary>
		public void SetActive (bool value)
		{
			var tree = Tree ().ToList ();
			var before = tree.Select (o => o.activeInHierarchy).ToList ();
			active = value;
			for (int i = 0; i < tree.Count; i++)
				if (before [i] != tree [i].activeInHierarchy)
					Engine.Switch (tree [i], !before [i]);
		}

		IEnumerable<GameObject> Tree ()
		{
			return new [] { this }.Concat (transform.children.SelectMany (t => t.gameObject.Tree ()));
		}

		public Component AddComponent (Type type)
		{
			var c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof (T)); }

		public Component GetComponent (string type) { return components.FirstOrDefault (c => c.GetType ().Name == type); }

		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }

		public T[] GetComponents<T> () { return components.OfType<T> ().ToArray (); }

		public void SendMessage (string methodName, object value)
		{
			foreach (var c in GetComponents<MonoBehaviour> ())
				Engine.Call (c, methodName, value);
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
	}

	public class Transform : Component
	{
		/// <summary>
		/// World position; objects here have no parent offset, so it is also the local one.
		/// </summary>
		public Vector3 position;
		public Vector3 eulerAngles;
		internal readonly List<Transform> children = new List<Transform> ();

		public Transform parent { get; private set; }

		public void SetParent (Transform p)
		{
			parent = p;
			p.children.Add (this);
		}

		public Transform GetChild (int index) { return children [index]; }

		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			eulerAngles = new Vector3 ((eulerAngles.x + xAngle) % 360, (eulerAngles.y + yAngle) % 360, (eulerAngles.z + zAngle) % 360);
		}

		/// <summary>
		/// Moves along the world axes; the objects that src/ moves are never rotated.
		/// </summary>
		public void Translate (Vector3 translation)
		{
			position = new Vector3 (position.x + translation.x, position.y + translation.y, position.z + translation.z);
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awake, started;

		public void StartCoroutine (IEnumerator routine) { Engine.Step (routine); }

		public void Invoke (string methodName, float time) { StartCoroutine (After (methodName, time)); }

		IEnumerator After (string methodName, float time)
		{
			yield return new WaitForSeconds (time);
			Engine.Call (this, methodName);
		}

		public static void print (object message) { Debug.Log (message); }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	/// <summary>
	/// The player loop: the host registers how each scene is built, loads one and runs frames.
	/// </summary>
	public static class Engine
	{
		public static Action<int> Build;
		public static readonly List<GameObject> Objects = new List<GameObject> ();
		public static bool Quit;
		internal static int scene;
		internal static int? pending;
		internal static KeyCode? key;
		static double clock;
		static bool building;
		static readonly List<(IEnumerator routine, double at)> routines = new List<(IEnumerator, double)> ();

		/// <summary>
		/// Unloads the scene, builds scene n whole, then wakes its shown objects.
		/// </summary>
		public static void Load (int n)
		{
			foreach (var o in Objects.Where (o => o.activeInHierarchy).ToList ())
				Switch (o, false);
			Objects.Clear ();
			routines.Clear ();
			pending = null;
			scene = n;
			building = true;
			Build (n);
			building = false;
			Debug.Log ("scene " + n + " loaded");
			foreach (var o in Objects.Where (o => o.activeInHierarchy).ToList ())
				Switch (o, true);
		}

		/// <summary>
		/// One frame: Start where it has not run, Update, due coroutines, then a pending scene load.
		/// </summary>
		public static void Frame (KeyCode? pressed = null)
		{
			key = pressed;
			Time.deltaTime = Time.timeScale / 60f;
			clock += Time.deltaTime;
			var live = Objects.SelectMany (o => o.GetComponents<MonoBehaviour> ()).ToList ();
			foreach (var b in live.Where (b => !b.started && b.gameObject.activeInHierarchy)) {
				b.started = true;
				Call (b, "Start");
			}
			foreach (var b in live.Where (b => b.started && b.gameObject.activeInHierarchy))
				Call (b, "Update");
			foreach (var r in routines.Where (r => r.at <= clock + 1e-6).ToList ()) {
				routines.Remove (r);
				Step (r.routine);
			}
			if (pending != null)
				Load (pending.Value);
		}

		internal static void Step (IEnumerator routine)
		{
			if (routine.MoveNext ())
				routines.Add ((routine, clock + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		internal static void Switch (GameObject o, bool on)
		{
			if (building)
				return;
			foreach (var b in o.GetComponents<MonoBehaviour> ()) {
				if (on && !b.awake) {
					b.awake = true;
					Call (b, "Awake");
				}
				Call (b, on ? "OnEnable" : "OnDisable");
			}
		}

		/// <summary>
		/// Calls a method by name, private ones too, as Unity calls its messages; none there, nothing is called.
		/// </summary>
		public static void Call (object target, string methodName, params object[] args)
		{
			var m = target.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke (target, BindingFlags.DoNotWrapExceptions, null, m.GetParameters ().Length == 0 ? null : args, null);
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
	}

	/// <summary>
	/// Saved values, kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue = 0)
		{
			int value;
			return ints.TryGetValue (key, out value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value) { ints [key] = value; }

		public static void DeleteAll () { ints.Clear (); }
	}

	public static class AudioListener
	{
		public static float volume = 1;
		public static bool pause;
	}

	public class AudioSource : Component
	{
		public void Play () { Debug.Log ("audio: " + gameObject.name + (AudioListener.pause ? " (paused)" : "")); }
	}

	public class Animation : Component
	{
		public void Play (string animation) { Debug.Log ("animation: " + gameObject.name + " plays " + animation); }

		public void Stop () { }
	}

	public class Collider : Component { }

	public class Collision
	{
		public readonly GameObject gameObject;

		public Collision (GameObject other) { gameObject = other; }
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static bool GetKeyDown (KeyCode key) { return Engine.key == key; }
	}

	public static class Application
	{
		public static int loadedLevel { get { return Engine.scene; } }

		public static void LoadLevel (int index) { Engine.pending = index; }

		public static void OpenURL (string url) { Debug.Log ("open " + url); }

		public static void Quit ()
		{
			Debug.Log ("quit");
			Engine.Quit = true;
		}
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
	}
}
