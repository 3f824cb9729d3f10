// The start: plays the host's part that Unity's player would, through the engine stand-in. It
// builds the "Main Menu" scene in code as the scene would hold it, taps "play" and "1", and when
// the menu loads "finalsimple" builds that level from the final scripts and plays a few seconds
// with keys. Everything printed is computed by the game's scripts in src/.
using UnityEngine;

static class Program
{
	static GameObject Obj (string name, float x, float y)
	{
		GameObject go = new GameObject (name);
		go.transform.position = new Vector3 (x, y, 0);
		return go;
	}

	static GameObject Button (string name, float x, float y)
	{
		GameObject go = Obj (name, x, y);
		go.AddComponent<BoxCollider2D> ();
		return go;
	}

	// The level's solid top at y 0. The stand-in has no collision response, so the host stops the
	// player's body there, as Unity's physics would.
	static Rigidbody2D standing;

	static void Step ()
	{
		Engine.Frame ();
		if (standing != null && standing.transform.position.y < 0 && standing.velocity.y <= 0) {
			standing.transform.position = new Vector3 (standing.transform.position.x, 0, 0);
			standing.velocity = new Vector2 (standing.velocity.x, 0);
		}
	}

	static void Frames (float seconds)
	{
		for (float t = 0; t < seconds; t += 1 / 60f) Step ();
	}

	// One world unit is 48 pixels around the camera at the origin.
	static void Touch (GameObject button, TouchPhase phase)
	{
		Vector3 p = button.transform.position;
		Input.SetTouches (new Touch { position = new Vector2 (400 + 48 * p.x, 240 + 48 * p.y), phase = phase });
		Step ();
	}

	static void Tap (GameObject button)
	{
		Touch (button, TouchPhase.Began);
		Touch (button, TouchPhase.Ended);
		Input.SetTouches ();
		Step ();
	}

	static int Main ()
	{
		Engine.Reset ();
		new GameObject ("Main Camera").AddComponent<Camera> ().tag = "MainCamera";
		mainmenu menu = new GameObject ("mainmenu").AddComponent<mainmenu> ();
		menu.play = Button ("play", 0, 2);
		menu.level1 = Button ("1", -3, 0);
		menu.level2 = Obj ("2", 0, 0);
		menu.level3 = Obj ("3", 3, 0);
		menu.upgrade = Button ("upgrades", 0, -2);
		menu.tutorial = Obj ("tutorial", -3, -2);
		menu.mastery = Obj ("mastery", 3, -2);
		menu.loading1 = Obj ("loading1", 0, 0);
		GameObject sound = new GameObject ("music");
		sound.AddComponent<AudioSource> ();
		sound.AddComponent<music> ().myMusic = new Object[] { new AudioClip { name = "blank track" } };
		sound.AddComponent<MyUnitySingleton> ();
		Step ();
		System.Console.WriteLine ("Main Menu: first run saved standardx " + PlayerPrefs.GetInt ("standardx") + ", health " + PlayerPrefs.GetInt ("health"));

		Tap (menu.play);
		System.Console.WriteLine ("tapped play: level buttons shown " + menu.level1.activeSelf + ", switchon " + menu.switchon);
		Touch (menu.level1, TouchPhase.Began);
		Input.SetTouches ();
		System.Console.WriteLine ("tapped 1: levelselect " + PlayerPrefs.GetInt ("levelselect") + ", level loaded \"" + Application.loadedLevelName + "\"");
		if (Application.loadedLevelName != "finalsimple") {
			System.Console.WriteLine ("the menu never loaded finalsimple");
			return 1;
		}

		GameObject playa = Obj ("playa", -2, 0);
		playa.AddComponent<BoxCollider2D> ();
		Rigidbody2D body = standing = playa.AddComponent<Rigidbody2D> ();
		finaljump jumper = playa.AddComponent<finaljump> ();
		finaltime timer = playa.AddComponent<finaltime> ();
		playa.AddComponent<finalplayerscroll> ().box = playa;
		GameObject skele = jumper.skele = Obj ("skele", -2, 0);
		skele.transform.parent = playa.transform;
		Animation clips = skele.AddComponent<Animation> ();
		animate anim = skele.AddComponent<animate> ();
		anim.playa = playa;
		GameObject player = anim.player = Obj ("player", -2, 0);
		player.transform.parent = playa.transform;
		player.AddComponent<BoxCollider2D> ().isTrigger = true;
		player.AddComponent<finalcollider> ().box = playa;
		GameObject level = Obj ("level", 0, -0.5f);
		level.AddComponent<BoxCollider2D> ().size = new Vector2 (40, 1);
		level.GetComponent<BoxCollider2D> ().isTrigger = true;
		System.Console.WriteLine ("finalsimple built; music object kept through the load: " + (GameObject.Find ("music") != null));

		Step ();
		System.Console.WriteLine ("landed on level: grounded " + jumper.grounded + ", running " + clips.IsPlaying ("newrun"));
		Input.SetKey (KeyCode.S, true);
		Frames (1);
		System.Console.WriteLine ("S held 1 s: timeScale " + Time.timeScale.ToString ("f2") + ", ft " + timer.ft.ToString ("f2") + ", playa x " + playa.transform.position.x.ToString ("f2"));
		Input.SetKey (KeyCode.S, false);
		Input.SetKey (KeyCode.I, true);
		Step ();
		System.Console.WriteLine ("I pressed: jump playing " + clips.IsPlaying ("jump") + ", velocity " + body.velocity + ", gravity scale " + body.gravityScale);
		Frames (0.3f);
		System.Console.WriteLine ("I held 0.3 s: gravity scale " + body.gravityScale + ", height " + playa.transform.position.y.ToString ("f2"));
		Input.SetKey (KeyCode.I, false);
		Input.SetKey (KeyCode.K, true);
		Step ();
		Step ();
		Input.SetKey (KeyCode.K, false);
		System.Console.WriteLine ("K pressed in the air: newroll playing " + clips.IsPlaying ("newroll") + ", velocity " + body.velocity + ", gravity scale " + body.gravityScale);

		// A rock on the level's top, 3 units ahead, moved left by its own rockscroll as the scene sets it.
		GameObject rock = Obj ("rock", playa.transform.position.x + 3, 0);
		rock.AddComponent<BoxCollider2D> ();
		rock.AddComponent<Renderer> ();
		rockscroll scroll = rock.AddComponent<rockscroll> ();
		scroll.box = rock;
		scroll.speed = new Vector2 (20, 0);
		// finalcollider pushes by (-500, -500): its x part is printed, as the host's floor meets the y part.
		float before = body.velocity.x;
		for (float t = 0; t < 1 && rock.collider2D.enabled; t += 1 / 60f) Step ();
		System.Console.WriteLine ("rock, moved by rockscroll, reached the player at x " + rock.transform.position.x.ToString ("f2") + ": finalcollider's push took the box's x velocity from " + before.ToString ("f2") + " to " + body.velocity.x.ToString ("f2") + "; rock collider on " + rock.collider2D.enabled + ", renderer on " + rock.renderer.enabled);
		Frames (1);
		System.Console.WriteLine ("after 1 s more: timeScale " + Time.timeScale + ", music object still there: " + (GameObject.Find ("music") != null));
		return 0;
	}
}
