using UnityEngine;
using Xunit;

// The engine stand-in keeps one scene in static state, so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Builds scenes in code the way the game's scenes hold them; every test starts from an empty one.
/// The main camera sits at the origin, so one world unit is 48 pixels from the screen's centre.
/// </summary>
public abstract class Scene
{
	protected Scene () { Engine.Reset (); }

	protected static GameObject Obj (string name, float x = 0, float y = 0)
	{
		GameObject go = new GameObject (name);
		go.transform.position = new Vector3 (x, y, 0);
		return go;
	}

	protected static T With<T> (string name, float x = 0, float y = 0) where T : Component
	{
		return Obj (name, x, y).AddComponent<T> ();
	}

	protected static void Run (int frames = 1)
	{
		for (int i = 0; i < frames; i++) Engine.Frame ();
	}

	protected static void Key (KeyCode key, bool held, int frames = 1)
	{
		Input.SetKey (key, held);
		Run (frames);
	}

	/// <summary>One frame with one touch at a screen pixel.</summary>
	protected static void Touch (float x, float y, TouchPhase phase, int frames = 1)
	{
		Input.SetTouches (new Touch { position = new Vector2 (x, y), phase = phase });
		Run (frames);
	}

	/// <summary>A finger down at one pixel, moved to another and held there, then lifted.</summary>
	protected static void Swipe (float x0, float y0, float x1, float y1, int held = 1)
	{
		Touch (x0, y0, TouchPhase.Began);
		Touch (x1, y1, TouchPhase.Moved);
		Touch (x1, y1, TouchPhase.Stationary, held);
		Touch (x1, y1, TouchPhase.Ended);
		Input.SetTouches ();
	}

	/// <summary>A tap on the main camera's view at a world point.</summary>
	protected static void Tap (float x, float y)
	{
		Touch (400 + 48 * x, 240 + 48 * y, TouchPhase.Began);
		Touch (400 + 48 * x, 240 + 48 * y, TouchPhase.Ended);
		Input.SetTouches ();
		Run ();
	}

	protected static Camera MainCamera ()
	{
		Camera cam = With<Camera> ("Main Camera");
		cam.tag = "MainCamera";
		return cam;
	}

	/// <summary>A touch pad 100 pixels square.</summary>
	protected static GUITexture Pad (string name, float x, float y)
	{
		GUITexture pad = With<GUITexture> (name);
		pad.pixelInset = new Rect (x, y, 100, 100);
		return pad;
	}

	/// <summary>Delivers a trigger from an object of that name, as the physics step would.</summary>
	protected static GameObject Hit (Component target, string other)
	{
		GameObject o = Obj (other);
		o.AddComponent<Renderer> ();
		target.SendMessage ("OnTriggerEnter2D", o.AddComponent<BoxCollider2D> ());
		return o;
	}

	/// <summary>A hazard at world x 5, struck by sword, that starts at 1 s and comes back every 3 s.</summary>
	protected static Component Hazard (System.Type type, Transform sword)
	{
		GameObject go = Obj ("hazard", 5, 0);
		go.AddComponent<Renderer> ();
		go.AddComponent<BoxCollider2D> ().isTrigger = true;
		go.AddComponent<Rigidbody2D> ().gravityScale = 0;
		dynamic h = go.AddComponent (type);
		h.start = 1f;
		h.frequency = 3f;
		h.sword = sword;
		return h;
	}

	protected static void Near (float x, float y, Vector3 actual)
	{
		Assert.Equal (x, actual.x, 3);
		Assert.Equal (y, actual.y, 3);
	}

	/// <summary>A body that moves only when a force or a velocity wakes it.</summary>
	protected static Rigidbody2D Body (GameObject go)
	{
		Rigidbody2D body = go.AddComponent<Rigidbody2D> ();
		body.Sleep ();
		return body;
	}

	/// <summary>
	/// The player of the keyboard and touch scenes: playa carries the jump, time and walking
	/// scripts, skele the animations, and empty chooses the touch or the keyboard scripts.
	/// </summary>
	protected class Player
	{
		public GameObject playa, skele;
		public Rigidbody2D body;
		public Ojump ojump;
		public test test;
		public touchanimate touch;
		public MeleeWeaponTrail trail;
		public mobileornot mobile;

		public Player (bool ismobile = false)
		{
			mobile = With<mobileornot> ("empty");
			mobile.ismobile = ismobile;
			Pad ("pad", 0, 0);
			Pad ("pad2", 200, 0);
			Pad ("timepad", 400, 0);
			Pad ("back", 600, 0);
			Pad ("up", 0, 200);
			Pad ("forward", 200, 200);
			playa = mobile.playa = Obj ("playa");
			skele = mobile.skele = Obj ("skele");
			trail = With<MeleeWeaponTrail> ("swordscript");
			body = Body (playa);
			playa.AddComponent<controls> ();
			ojump = playa.AddComponent<Ojump> ();
			ojump.empty = mobile.gameObject;
			ojump.skele = skele;
			Otime otime = playa.AddComponent<Otime> ();
			otime.box = playa;
			otime.player = skele;
			playa.AddComponent<Oplayerscroll> ().box = playa;
			playerscroll scroll = playa.AddComponent<playerscroll> ();
			scroll.box = playa;
			scroll.skele = skele;
			skele.AddComponent<Animation> ();
			test = skele.AddComponent<test> ();
			test.player = playa;
			test.swordscript = trail.gameObject;
			touch = skele.AddComponent<touchanimate> ();
			touch.playa3 = playa;
			touch.swordscript = trail.gameObject;
			// As the scene sets them: both swipe directions are open from the first touch.
			touch.calcback = touch.calcfor = true;
		}

		public bool Playing (string clip) { return skele.animation.IsPlaying (clip); }
	}
}
