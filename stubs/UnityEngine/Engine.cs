// Stand-in for the Unity engine (UnityEngine): the player loop and its host calls (Engine.Frame,
// Engine.Reset), time, input, saved preferences, screen, scene loading and the log.
// Nothing here is Unity's code; see shared/ENGINE.md.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<Object> doomed = new List<Object> ();
		static List<Routine> routines = new List<Routine> ();
		static Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo> ();
		static int frame;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public double resumeAt;
		}

		/// <summary>An empty scene, with time, input, preferences and screen at their defaults.</summary>
		public static void Reset ()
		{
			objects.Clear ();
			doomed.Clear ();
			routines.Clear ();
			Physics2D.touching.Clear ();
			Time.Reset ();
			Input.Reset ();
			PlayerPrefs.DeleteAll ();
			// A fixed 800 by 480 screen in this stub; Unity reports the real display size.
			Screen.width = 800;
			Screen.height = 480;
			Application.loadedLevelName = "";
			Application.pendingLevel = null;
		}

		/// <summary>One frame of the player loop, in the order that shared/ENGINE.md gives.</summary>
		public static void Frame (float seconds = 1 / 60f)
		{
			frame++;
			Time.Advance (seconds);
			Input.Advance ();
			foreach (MonoBehaviour b in Live ())
				if (!b.started) { b.started = true; Send (b, "Start"); }
			// FixedUpdate runs once in each frame here, unlike Unity, which runs it zero or more
			// times per frame, at steps of fixedDeltaTime of game time.
			foreach (MonoBehaviour b in Live ()) Send (b, "FixedUpdate");
			Physics2D.Step (Time.deltaTime);
			foreach (MonoBehaviour b in Live ()) Send (b, "Update");
			foreach (Routine r in routines.ToArray ())
				if (r.frame < frame && Time.now >= r.resumeAt && routines.Contains (r)) Step (r);
			foreach (Renderer r in Scene<Renderer> ()) {
				if (!r.enabled) continue;
				foreach (Camera c in Scene<Camera> ()) {
					if (!c.enabled || !c.Sees (r.bounds)) continue;
					Camera.current = c;
					foreach (Component b in r.gameObject.components.ToArray ())
						if (b is MonoBehaviour && ((MonoBehaviour)b).enabled) Send (b, "OnWillRenderObject");
				}
			}
			Camera.current = null;
			EndOfFrame ();
		}

		static void EndOfFrame ()
		{
			// Destroyed objects and components get no OnDisable or OnDestroy in this stub, unlike
			// Unity, which sends them.
			foreach (Object o in doomed.ToArray ()) {
				GameObject go = o as GameObject;
				if (go != null) Remove (go);
				else { o.destroyed = true; ((Component)o).gameObject.components.Remove ((Component)o); }
			}
			doomed.Clear ();
			if (Application.pendingLevel != null) {
				Application.loadedLevelName = Application.pendingLevel;
				Application.pendingLevel = null;
				foreach (GameObject go in objects.ToArray ())
					if (go.transform.parent == null && !go.keep) Remove (go);
			}
			routines.RemoveAll (r => r.owner.destroyed || r.owner.gameObject.destroyed);
		}

		static void Remove (GameObject go)
		{
			go.destroyed = true;
			objects.Remove (go);
			Transform t = go.transform;
			for (int i = 0; i < t.childCount; i++) Remove (t.GetChild (i).gameObject);
		}

		/// <summary>The components of type T on active objects.</summary>
		internal static List<T> Scene<T> () where T : Component
		{
			List<T> found = new List<T> ();
			foreach (GameObject go in objects.ToArray ())
				if (go.activeInHierarchy)
					foreach (Component c in go.components.ToArray ())
						if (c is T) found.Add ((T)c);
			return found;
		}

		static IEnumerable<MonoBehaviour> Live ()
		{
			foreach (MonoBehaviour b in Scene<MonoBehaviour> ())
				if (b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) yield return b;
		}

		/// <summary>Calls the message on the behaviour, where its class or a base declares it.</summary>
		internal static void Send (Component target, string name, object arg = null)
		{
			if (!(target is MonoBehaviour)) return;
			string key = target.GetType ().FullName + "." + name;
			MethodInfo m;
			if (!messages.TryGetValue (key, out m)) {
				for (System.Type t = target.GetType (); m == null && t != typeof (MonoBehaviour); t = t.BaseType)
					foreach (MethodInfo c in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (c.Name == name && c.GetParameters ().Length <= 1) { m = c; break; }
				messages[key] = m;
			}
			if (m == null) return;
			try {
				m.Invoke (target, m.GetParameters ().Length == 0 ? null : new object[] { arg });
			} catch (TargetInvocationException e) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
			}
		}

		internal static Coroutine Run (MonoBehaviour owner, IEnumerator body)
		{
			Step (new Routine { owner = owner, body = body });
			return new Coroutine ();
		}

		static void Step (Routine r)
		{
			routines.Remove (r);
			if (!r.body.MoveNext ()) return;
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.frame = frame;
			// Any yield other than WaitForSeconds resumes on the next frame here, while in Unity
			// yielding a Coroutine waits until that coroutine has finished.
			r.resumeAt = Time.now + (wait == null ? 0 : wait.seconds) - 1e-6;
			routines.Add (r);
		}
	}

	public static class Time
	{
		internal static double now;
		public static float deltaTime;
		public static float timeScale = 1;
		public static float fixedDeltaTime = 0.02f;
		public static float realtimeSinceStartup;

		internal static void Reset () { now = 0; deltaTime = 0; timeScale = 1; fixedDeltaTime = 0.02f; realtimeSinceStartup = 0; }
		internal static void Advance (float seconds)
		{
			realtimeSinceStartup += seconds;
			deltaTime = seconds * timeScale;
			now += deltaTime;
		}
	}

	public enum KeyCode { A, B, D, G, H, I, J, K, L, O, S, V, W, X, Y, Z }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		static HashSet<KeyCode> held = new HashSet<KeyCode> (), last = new HashSet<KeyCode> (), down = new HashSet<KeyCode> (), up = new HashSet<KeyCode> ();
		static bool[] mouse = new bool[3], mouseLast = new bool[3], mouseDown = new bool[3];
		static Touch[] current = new Touch[0];

		/// <summary>Host call: holds or releases a key from the next frame on.</summary>
		public static void SetKey (KeyCode key, bool pressed) { if (pressed) held.Add (key); else held.Remove (key); }
		/// <summary>Host call: holds or releases a mouse button from the next frame on.</summary>
		public static void SetMouseButton (int button, bool pressed) { mouse[button] = pressed; }
		/// <summary>Host call: the touches that the next frames see.</summary>
		public static void SetTouches (params Touch[] touches) { current = touches; }

		internal static void Reset ()
		{
			held.Clear (); last.Clear (); down.Clear (); up.Clear ();
			mouse = new bool[3]; mouseLast = new bool[3]; mouseDown = new bool[3];
			current = new Touch[0];
		}
		internal static void Advance ()
		{
			down = new HashSet<KeyCode> (held); down.ExceptWith (last);
			up = new HashSet<KeyCode> (last); up.ExceptWith (held);
			last = new HashSet<KeyCode> (held);
			for (int i = 0; i < 3; i++) { mouseDown[i] = mouse[i] && !mouseLast[i]; mouseLast[i] = mouse[i]; }
		}

		static KeyCode Code (string name) { return (KeyCode)System.Enum.Parse (typeof (KeyCode), name, true); }
		public static bool GetKey (KeyCode key) { return last.Contains (key); }
		public static bool GetKey (string name) { return GetKey (Code (name)); }
		public static bool GetKeyDown (KeyCode key) { return down.Contains (key); }
		public static bool GetKeyUp (KeyCode key) { return up.Contains (key); }
		public static bool GetKeyUp (string name) { return GetKeyUp (Code (name)); }
		public static bool GetMouseButtonDown (int button) { return mouseDown[button]; }
		public static int touchCount { get { return current.Length; } }
		public static Touch[] touches { get { return (Touch[])current.Clone (); } }
		public static Touch GetTouch (int index) { return current[index]; }
	}

	public static class Application
	{
		internal static string pendingLevel;
		public static string loadedLevelName = "";
		/// <summary>Asks for the level; it is loaded at the end of the frame.</summary>
		public static void LoadLevel (string name) { pendingLevel = name; }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> saved = new Dictionary<string, object> ();
		public static void SetInt (string key, int value) { saved[key] = value; }
		public static void SetFloat (string key, float value) { saved[key] = value; }
		public static int GetInt (string key) { object v; return saved.TryGetValue (key, out v) && v is int ? (int)v : 0; }
		public static float GetFloat (string key) { object v; return saved.TryGetValue (key, out v) && v is float ? (float)v : 0; }
		public static void DeleteAll () { saved.Clear (); }
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
	}

	public static class Debug
	{
		public static void Log (object message) { System.Console.WriteLine (message); }
		/// <summary>
		/// Draws nothing in this stub, unlike Unity, which draws the ray in the Scene view.
		/// </summary>
		public static void DrawRay (Vector3 start, Vector3 dir) { }
	}
}
