// Stand-in for the Unity engine, which is not rebuilt here: only the members that the game's scripts
// call, and Player, the least of Unity's player that a host (example/, tests/) needs to run the scenes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		public static implicit operator bool (Object o) { return (object)o != null && !o.destroyed; }
		public static bool operator == (Object a, Object b) { return (object)a == (object)b || !a && !b; }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object o) { return base.Equals (o); }
		public override int GetHashCode () { return base.GetHashCode (); }

		/// <summary>
		/// Takes effect at once here, while Unity destroys at the end of the current frame.
		/// </summary>
		public static void Destroy (Object o) {
			GameObject g = o as GameObject;
			o.destroyed = true;
			if ((object)g == null) return;
			Player.objects.Remove (g);
			foreach (Component c in g.components) c.destroyed = true;
		}

		/// <summary>
		/// Takes only a GameObject here and a component fails the cast, while Unity keeps the
		/// component's object.
		/// </summary>
		public static void DontDestroyOnLoad (Object o) { ((GameObject)o).kept = true; }

		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			// The clone is always active and the rotation is ignored here, while Unity's clone
			// keeps the original's active state and takes the given rotation.
			GameObject g = new GameObject (original.name + "(Clone)");
			g.position = position;
			foreach (Component c in original.components) g.Add (c.Clone ());
			return g;
		}
	}

	public class GameObject : Object {
		public bool activeSelf = true;
		public Vector3 position;
		internal bool kept;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name) { this.name = name; Player.objects.Add (this); }
		// An object hidden stops its sounds.
		public void SetActive (bool value) {
			activeSelf = value;
			if (!value) foreach (Component c in components) if (c is AudioSource) ((AudioSource)c).Stop ();
		}

		public Component GetComponent (Type type) {
			foreach (Component c in components) if (type.IsInstanceOfType (c)) return c;
			return null;
		}
		public T GetComponent<T> () where T : Component { return (T)GetComponent (typeof (T)); }
		public T AddComponent<T> () where T : Component, new () { return (T)Add (new T ()); }
		internal Component Add (Component c) { c.gameObject = this; components.Add (c); return c; }

		public static GameObject Find (string name) {
			foreach (GameObject g in Player.objects) if (g.activeSelf && g.name == name) return g;
			return null;
		}

		// What a UI button's click and an animation event do: call that method on the object's scripts.
		public void SendMessage (string method, object argument) {
			// A method that no script has is skipped silently here, while Unity by default logs an
			// error that the message has no receiver.
			foreach (Component c in components.ToArray ()) {
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null) b.Call (method, argument);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
		internal Component Clone () { return (Component)MemberwiseClone (); }
	}

	public class Behaviour : Component { public bool enabled = true; }

	public class MonoBehaviour : Behaviour {
		internal int stage;

		public void StartCoroutine (IEnumerator routine) { Player.Run (this, routine); }

		internal void Call (string method, object argument) {
			MethodInfo m = GetType ().GetMethod (method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
			if (m != null) m.Invoke (this, m.GetParameters ().Length == 0 ? null : new object[] { argument });
		}
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class Collider2D : Behaviour { public Vector2 size = new Vector2 (1, 1); }

	public static class Physics2D {
		public static Collider2D OverlapPoint (Vector2 point) {
			for (int i = Player.objects.Count - 1; i >= 0; i--) {
				GameObject g = Player.objects[i];
				Collider2D c = g.GetComponent<Collider2D> ();
				if (g.activeSelf && c != null && c.enabled && Math.Abs (point.x - g.position.x) * 2 <= c.size.x && Math.Abs (point.y - g.position.y) * 2 <= c.size.y) return c;
			}
			return null;
		}
	}

	public class Transform { public Vector3 position; }

	// Screen points are world units.
	public class Camera {
		public static Camera main = new Camera ();
		public Transform transform = new Transform ();
		public Vector3 ScreenToWorldPoint (Vector3 position) { return position; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input {
		public static int touchCount;
		internal static Touch touch;
		public static Touch GetTouch (int index) { return touch; }
	}

	public class Animator : Behaviour { public float speed = 1; }
	public class AudioClip : Object { }
	public class Sprite : Object { }
	public class SpriteRenderer : Component { public Sprite sprite; }

	// The speaker: a sound played prints a line.
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool loop, isPlaying;
		public float volume = 1;
		public void Play () { isPlaying = true; Console.WriteLine ("sound: " + gameObject.name); }
		public void Stop () { isPlaying = false; }
		// A sound of its own object, named after the clip.
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) {
			// The object stays after the sound, while Unity removes it when the clip ends.
			GameObject g = new GameObject (clip.name);
			g.position = position;
			AudioSource source = g.AddComponent<AudioSource> ();
			source.clip = clip;
			source.Play ();
		}
	}

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Quaternion { public static Quaternion identity; }

	public static class Random {
		static System.Random random = new System.Random ();
		public static float value { get { return (float)random.NextDouble (); } }
		public static int Range (int min, int max) { return random.Next (min, max); }
	}

	public static class Time { public static float deltaTime, time; }

	// Kept for the run.
	public static class PlayerPrefs {
		static Dictionary<string, string> values = new Dictionary<string, string> ();
		public static string GetString (string key) { string v; return values.TryGetValue (key, out v) ? v : ""; }
		public static int GetInt (string key) { int v; int.TryParse (GetString (key), out v); return v; }
		public static void SetString (string key, string value) { values[key] = value; }
		public static void SetInt (string key, int value) { values[key] = value.ToString (); }
		public static void DeleteAll () { values.Clear (); }
	}

	public static class Application {
		public static int loadedLevel;
		public static void LoadLevel (int index) { Player.Load (index, false); }
	}

	/// <summary>
	/// The player's part, for the host: the build's scenes, frames of a fixed length and touches.
	/// </summary>
	public static class Player {
		public const float step = 1 / 32f;
		// Each entry lays out its scene's objects.
		public static Action[] scenes;
		public static List<GameObject> objects = new List<GameObject> ();
		static bool held;

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float due;
		}
		static List<Routine> routines = new List<Routine> ();

		internal static void Run (MonoBehaviour owner, IEnumerator steps) {
			// Every yielded value must be a WaitForSeconds or the cast throws, unlike Unity, which
			// also takes null and other yield instructions.
			if (steps.MoveNext ()) routines.Add (new Routine { owner = owner, steps = steps, due = Time.time + ((WaitForSeconds)steps.Current).seconds });
		}

		// Destroys the objects of the scene (all of them when asked, as at a new run), which ends their
		// coroutines, then lays out the new scene.
		public static void Load (int level, bool all) {
			foreach (GameObject g in objects.ToArray ()) if (all || !g.kept) Object.Destroy (g);
			Application.loadedLevel = level;
			scenes[level] ();
		}

		public static void Frame () {
			Time.deltaTime = step;
			string[] calls = { "Awake", "Start", "Update" };
			for (int stage = 0; stage < 3; stage++)
				foreach (GameObject g in objects.ToArray ())
					foreach (Component c in g.components.ToArray ()) {
						MonoBehaviour b = c as MonoBehaviour;
						// Unlike Unity, a disabled script gets no Awake here, and a coroutine ends
						// only when its owner is destroyed, not when its object is made inactive.
						if (b == null || b.stage != stage || b.destroyed || !b.enabled || !g.activeSelf) continue;
						if (stage < 2) b.stage++;
						b.Call (calls[stage], null);
					}
			Time.time += step;
			foreach (Routine r in routines.ToArray ())
				if (r.due <= Time.time) {
					routines.Remove (r);
					if (!r.owner.destroyed) Run (r.owner, r.steps);
				}
			if (Input.touchCount == 0) return;
			if (Input.touch.phase == TouchPhase.Ended) Input.touchCount = 0;
			else Input.touch.phase = held ? TouchPhase.Stationary : TouchPhase.Ended;
		}

		public static void Wait (float seconds) {
			for (float end = Time.time + seconds; Time.time < end; ) Frame ();
		}

		// A touch that begins in the next frame at that world point; one not held ends the frame after.
		public static void Touch (float x, float y, bool hold) {
			Input.touch = new Touch { position = new Vector2 (x, y), phase = TouchPhase.Began };
			Input.touchCount = 1;
			held = hold;
		}

		public static void Release () { Input.touch.phase = TouchPhase.Ended; }

		public static void Tap (float x, float y) {
			Touch (x, y, false);
			Frame ();
			Frame ();
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Behaviour { public string text = ""; }
}
