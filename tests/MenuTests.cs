/*
 * Builds menus by reflection, with one box button per field placed in a row, then taps them. It
 * checks the PlayerPrefs values that the menus, shop prices, upgrade dots and reset button read
 * and write, and the music and sound switches. It also checks that the singleton survives a level
 * load while a later copy is removed.
 */
using UnityEngine;
using Xunit;

/// <summary>J1-J7: menus, saved progress, sound and the singleton.</summary>
public class MenuTests : Scene
{
	/// <summary>
	/// The two arrays run in parallel: Fields[i] names the menu field that receives the object
	/// named Buttons[i], and a menu type without that field simply gets no reference.
	/// </summary>
	static readonly string[] Fields = { "play", "level1", "level2", "level3", "upgrade", "mastery", "credits", "tutorial" };
	static readonly string[] Buttons = { "play", "1", "2", "3", "upgrades", "mastery", "credits", "tutorial" };

	/// <summary>The menu with its buttons in a row, button i at world x 2i - 7.</summary>
	static T Menu<T> () where T : MonoBehaviour
	{
		MainCamera ();
		T menu = With<T> ("menu");
		for (int i = 0; i < Buttons.Length; i++) {
			// With button i at 2i - 7, play is at x -7 and tutorial, i = 7, at x 7.
			GameObject button = Obj (Buttons[i], 2 * i - 7, 0);
			button.AddComponent<BoxCollider2D> ();
			var field = typeof (T).GetField (Fields[i]);
			if (field != null) field.SetValue (menu, button);
		}
		// loading1 is set with no null check, so T must declare a public loading1 field or this
		// line throws.
		typeof (T).GetField ("loading1").SetValue (menu, Obj ("loading1"));
		return menu;
	}

	/// <summary>
	/// Press taps the same x its button was placed at; Press (2), for example, taps x -3.
	/// </summary>
	static void Press (int button) { Tap (2 * button - 7, 0); }

	[Fact]
	public void J1_MainMenu ()
	{
		mainmenu menu = Menu<mainmenu> ();
		Run ();
		Assert.Equal (150, PlayerPrefs.GetInt ("standardx"));
		Assert.Equal (1, PlayerPrefs.GetInt ("lengthlvl"));
		Assert.Equal (2, PlayerPrefs.GetInt ("health"));
		Assert.Equal (2f, PlayerPrefs.GetFloat ("charge"));
		Assert.Equal (1, PlayerPrefs.GetInt ("firsttime"));
		Assert.False (menu.level1.activeSelf);

		// A touch at pixel (64, 240) shows all three level buttons when it begins and sets
		// switchon when it ends.
		Touch (400 - 48 * 7, 240, TouchPhase.Began);
		Assert.True (menu.level1.activeSelf && menu.level2.activeSelf && menu.level3.activeSelf);
		Touch (400 - 48 * 7, 240, TouchPhase.Ended);
		Assert.True (menu.switchon);
		Input.SetTouches ();

		Press (2);
		Assert.Equal (2, PlayerPrefs.GetInt ("levelselect"));
		Assert.Equal ("finalsimple", Application.loadedLevelName);
	}

	[Fact]
	public void J1_MasteryButtonFollowsSavedFlags ()
	{
		// With activatemastery 1 the mastery button shows, activatesell 1 hides it, and a
		// deathcount of 10 resets activatemastery to 0 within two frames.
		PlayerPrefs.SetInt ("firsttime", 1);
		PlayerPrefs.SetInt ("activatemastery", 1);
		mainmenu menu = Menu<mainmenu> ();
		Run ();
		Assert.True (menu.mastery.activeSelf);
		PlayerPrefs.SetInt ("activatesell", 1);
		Run ();
		Assert.False (menu.mastery.activeSelf);
		PlayerPrefs.SetInt ("activatesell", 0);
		PlayerPrefs.SetInt ("deathcount", 10);
		Run (2);
		Assert.Equal (0, PlayerPrefs.GetInt ("activatemastery"));
		Assert.False (menu.mastery.activeSelf);
	}

	[Fact]
	public void J2_NewMenu ()
	{
		PlayerPrefs.SetInt ("activatemastery", 1);
		PlayerPrefs.SetInt ("firsttime", 1);
		PlayerPrefs.SetInt ("deathcount", 10);
		newmenu menu = Menu<newmenu> ();
		Run ();
		Assert.Equal (0, PlayerPrefs.GetInt ("activatemastery"));
		// Press (0) is the play button at x -7; on newmenu, each press toggles the level buttons
		// and switchon together.
		Press (0);
		Assert.True (menu.level1.activeSelf && menu.switchon);
		Press (0);
		Assert.False (menu.level1.activeSelf || menu.switchon);
	}

	[Theory]
	[InlineData (typeof (mainmenu))]
	[InlineData (typeof (newmenu))]
	public void J1_J2_ButtonsLoadTheirScenes (System.Type type)
	{
		// scenes[i - 1] is the scene loaded by button i. Buttons 1 to 3 are the levels: play is
		// pressed before them, and they store their number in levelselect, while the others leave
		// it at 0.
		string[] scenes = { "finalsimple", "finalsimple", "finalsimple", "finalupgrademenu", "sell123", "credits", "tutorial123" };
		for (int i = 1; i <= scenes.Length; i++) {
			// Each round starts from Engine.Reset and sets firsttime and activatemastery again
			// before rebuilding the menu.
			Engine.Reset ();
			PlayerPrefs.SetInt ("firsttime", 1);
			PlayerPrefs.SetInt ("activatemastery", 1);
			if (type == typeof (mainmenu)) Menu<mainmenu> ();
			else Menu<newmenu> ();
			Run ();
			if (i <= 3) Press (0);
			Press (i);
			Assert.Equal (scenes[i - 1], Application.loadedLevelName);
			Assert.Equal (i <= 3 ? i : 0, PlayerPrefs.GetInt ("levelselect"));
		}
	}

	/// <summary>The script with an object carrying a TextMesh in each of its GameObject fields.</summary>
	static T Parts<T> () where T : MonoBehaviour
	{
		T script = With<T> (typeof (T).Name);
		// Each public GameObject field of T gets its own object, named after the field and given a
		// TextMesh, so Text works on any of them.
		foreach (var field in typeof (T).GetFields ())
			if (field.FieldType == typeof (GameObject)) {
				GameObject part = Obj (field.Name);
				part.AddComponent<TextMesh> ();
				field.SetValue (script, part);
			}
		return script;
	}

	static string Text (GameObject go) { return go.GetComponent<TextMesh> ().text; }

	static void Levels (int health, int length, int str, int re)
	{
		PlayerPrefs.SetInt ("healthlvl", health);
		PlayerPrefs.SetInt ("lengthlvl", length);
		PlayerPrefs.SetInt ("strlvl", str);
		PlayerPrefs.SetInt ("relvl", re);
		Run ();
	}

	[Fact]
	public void J3_ShopPrices ()
	{
		prices p = Parts<prices> ();
		// Levels 4, 3, 2 and 1 show MAX for health and length, 4.99 for strength and 450 for
		// revival.
		Levels (4, 3, 2, 1);
		Assert.Equal ("MAX", Text (p.hpprice1));
		Assert.Equal ("MAX", Text (p.lengthprice));
		Assert.Equal ("4.99", Text (p.strprice));
		Assert.Equal ("450", Text (p.reprice1));
		Levels (1, 2, 4, 3);
		Assert.Equal ("0.99", Text (p.hpprice));
		Assert.Equal ("1350", Text (p.lengthprice1));
		Assert.Equal ("MAX", Text (p.strprice1));
		Assert.Equal ("9.99", Text (p.reprice));
		// With every level at 0, health is still priced at 0.99, the same as at level 1.
		Levels (0, 0, 0, 0);
		Assert.Equal ("0.99", Text (p.hpprice));
	}

	/// <summary>Each dot on (1) or off (0): health, length, strength, revival, then the dual dot.</summary>
	static string Lit (dotcontroller d)
	{
		// Each GameObject field adds one character, in the order reflection lists the fields; the
		// expected strings read them as three dots each for health, length, strength and revival,
		// then the dual dot.
		string lit = "";
		foreach (var field in typeof (dotcontroller).GetFields ())
			if (field.FieldType == typeof (GameObject))
				lit += ((GameObject)field.GetValue (d)).activeSelf ? "1" : "0";
		return lit;
	}

	[Fact]
	public void J4_UpgradeDots ()
	{
		dotcontroller d = Parts<dotcontroller> ();
		d.dualdot.SetActive (false);
		Levels (4, 1, 2, 1);
		Assert.Equal ("111" + "100" + "100" + "000" + "0", Lit (d));
		PlayerPrefs.SetInt ("isdual", 1);
		Levels (1, 3, 4, 3);
		Assert.Equal ("000" + "111" + "111" + "110" + "1", Lit (d));
		// Levels of 0 leave every dot as the previous levels set it.
		Levels (0, 0, 0, 0);
		Assert.Equal ("000" + "111" + "111" + "110" + "1", Lit (d));
	}

	[Fact]
	public void J5_ResetProgress ()
	{
		reset r = With<reset> ("reset");
		PlayerPrefs.SetInt ("strlvl", 4);
		PlayerPrefs.SetFloat ("charge", 5f);
		Run ();
		Assert.Equal (4, PlayerPrefs.GetInt ("strlvl"));
		// Until reset1 is set, a frame leaves strlvl at 4; once it is set, strlvl becomes 1,
		// charge 2, standardx 150 and starscore 10900.
		r.reset1 = true;
		Run ();
		Assert.Equal (1, PlayerPrefs.GetInt ("strlvl"));
		Assert.Equal (2f, PlayerPrefs.GetFloat ("charge"));
		Assert.Equal (150, PlayerPrefs.GetInt ("standardx"));
		Assert.Equal (10900, PlayerPrefs.GetInt ("starscore"));
	}

	[Fact]
	public void J6_MusicAndSounds ()
	{
		GameObject m = Obj ("music");
		AudioSource track = m.AddComponent<AudioSource> ();
		// The first frame gives the track a clip from myMusic but does not start it, while the
		// main music and the click sound do start.
		m.AddComponent<music> ().myMusic = new Object[] { new AudioClip () };
		AudioSource main = With<mainmusic> ("mainmusic").gameObject.AddComponent<AudioSource> ();
		AudioSource click = With<play> ("play").gameObject.AddComponent<AudioSource> ();
		PlayerController pc = With<PlayerController> ("player");
		// playsound is set by hand on a disabled controller; the next frame plays the jump sound
		// and clears the flag.
		pc.enabled = false;
		jumpsound js = With<jumpsound> ("jumpsound");
		js.player = pc.gameObject;
		AudioSource jump = js.gameObject.AddComponent<AudioSource> ();

		PlayerPrefs.SetInt ("music", 1);
		Run ();
		Assert.NotNull (track.clip);
		Assert.False (track.isPlaying);
		Assert.True (main.isPlaying && click.isPlaying);
		main.Pause ();
		click.Pause ();
		// doplay 1 starts the track and is reset to 0, while the paused main music and click sound
		// stay paused.
		PlayerPrefs.SetInt ("doplay", 1);
		pc.playsound = true;
		Run ();
		Assert.True (track.isPlaying);
		Assert.Equal (0, PlayerPrefs.GetInt ("doplay"));
		Assert.False (main.isPlaying || click.isPlaying);
		Assert.True (jump.isPlaying);
		Assert.False (pc.playsound);
		// Setting music to 0 stops the track on the next frame.
		PlayerPrefs.SetInt ("music", 0);
		Run ();
		Assert.False (track.isPlaying);
	}

	[Fact]
	public void J7_OneInstanceAcrossLoads ()
	{
		With<MyUnitySingleton> ("first");
		Obj ("scenery");
		// After LoadLevel the first singleton is still there and the plain scenery is gone; a copy
		// made afterwards is removed within a frame, and the first is kept.
		Application.LoadLevel ("finalsimple");
		Run ();
		Assert.NotNull (GameObject.Find ("first"));
		Assert.Null (GameObject.Find ("scenery"));
		With<MyUnitySingleton> ("copy");
		Run ();
		Assert.Null (GameObject.Find ("copy"));
		Assert.NotNull (GameObject.Find ("first"));
	}
}
