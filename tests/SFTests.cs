/*
 * Exercises the SF scene. A PlayerController jumps on BoxCollider ground through keys and a touch
 * pad, and SF hazards run under a shared SFaccessmediums tuning object. The file also checks the
 * hit counter that turns presents on, the countdown, score and star displays, and the hit flash
 * with camera shake. The constructor builds the main camera, the shared object and two swords for
 * each test.
 */
using UnityEngine;
using Xunit;

/// <summary>J22-J27: the SF scene.</summary>
public class SFTests : Scene
{
	SFaccessmediums shared;
	Transform sword, sword2;
	Camera cam;

	public SFTests ()
	{
		cam = MainCamera ();
		shared = With<SFaccessmediums> ("bigone");
		// Hazard<T> points every hazard's bigone at this object, so gamespeed 1, standardx 100 and
		// standardy 60 are the tuning they see.
		shared.gamespeed = 1;
		shared.standardx = 100;
		shared.standardy = 60;
		sword = Obj ("sword").transform;
		sword2 = Obj ("sword2").transform;
	}

	[Fact]
	public void J22_JumpAndDoubleJump ()
	{
		Pad ("pad2", 200, 0);
		GameObject ground = Obj ("ground", 0, -1);
		// The ground's top is at -1 + 0.5 = -0.5; collisionMask 1 selects layer 0 for the player's
		// ray casts.
		ground.AddComponent<BoxCollider> ().size = new Vector3 (40, 1, 1);
		GameObject skele = Obj ("skele");
		skele.AddComponent<Animation> ();
		SFtest keys = skele.AddComponent<SFtest> ();
		skele.AddComponent<SFtouchanimate> ();
		PlayerController pc = With<PlayerController> ("player");
		pc.skele = skele;
		pc.GetComponent<PlayerPhysics> ().collisionMask = 1;
		Run (2);
		Assert.True (pc.playerPhysics.grounded);
		Key (KeyCode.W, true, 2);
		Assert.True (pc.playsound && skele.animation.IsPlaying ("jump"));
		Assert.False (keys.dojump1);
		// The expected 17.5 is 19 less two frames' worth of 45 / 60; the second jump below expects
		// 15 less one such frame, 14.25.
		Assert.Equal (19 - 2 * 45 / 60f, pc.amountToMove.y, 3);
		Key (KeyCode.W, false, 10);
		Assert.True (pc.transform.position.y > 2);
		Key (KeyCode.W, true);
		Assert.Equal (15 - 45 / 60f, pc.amountToMove.y, 3);
		// A step 0.05 above the ground under the right edge: the player lands on it, a skin above.
		Obj ("step", 0.5f, -0.85f).AddComponent<BoxCollider> ().size = new Vector3 (0.4f, 0.8f, 1);
		// The step's top is -0.85 + 0.4 = -0.45, against the ground's -0.5; after landing on it, y
		// settles at 0.055.
		Key (KeyCode.W, false, 120);
		Assert.True (pc.playerPhysics.grounded);
		Assert.Equal (0.055f, pc.transform.position.y, 3);

		// Stopping jump first lets the IsPlaying check below show that the touch started it again.
		skele.animation.Stop ("jump");
		Touch (250, 50, TouchPhase.Began);
		Touch (250, 50, TouchPhase.Stationary);
		Assert.True (pc.didjump && skele.animation.IsPlaying ("jump"));
		Assert.False (skele.GetComponent<SFtouchanimate> ().dojump1);
		// Lifted after sliding off pad2, the jump still arms the double jump.
		Touch (250, 150, TouchPhase.Moved);
		Touch (250, 150, TouchPhase.Ended);
		Assert.True (pc.doublejump);
		Input.SetTouches ();
		Run (60);
		// The speed climbs to a targetSpeed of 8 in steps, reaching 7.5 after 15 frames and 8 one
		// frame later, and then holds there.
		pc.targetSpeed = 8;
		Run (15);
		Assert.Equal (7.5f, pc.currentSpeed, 3);
		Run ();
		Assert.Equal (8f, pc.currentSpeed);
		Run ();
		Assert.Equal (8f, pc.currentSpeed);
		// A ceiling 1.5 up stops the jump a skin below it.
		Obj ("ceiling", 0, 2).AddComponent<BoxCollider> ().size = new Vector3 (400, 1, 1);
		Input.SetKey (KeyCode.W, true);
		float top = 0;
		// The highest y is tracked over 30 frames of W, so the check finds the peak on whichever
		// frame it falls.
		for (int f = 0; f < 30; f++) {
			Run ();
			top = System.Math.Max (top, pc.transform.position.y);
		}
		Assert.Equal (0.995f, top, 3);
	}

	/// <summary>
	/// Builds a T with setspeedx 100, both swords and the shared object. Assigning the dynamic
	/// value to script converts it back to T at run time, which throws if the component is not a T.
	/// </summary>
	GameObject Hazard<T> (out T script) where T : Component
	{
		dynamic h = Hazard (typeof (T), sword);
		h.setspeedx = 100f;
		h.sword2 = sword2;
		h.bigone = shared.gameObject;
		script = h;
		return script.gameObject;
	}

	[Fact]
	public void J23_SFHazards ()
	{
		SFmediums m;
		GameObject go = Hazard (out m);
		m.pS = With<ParticleSystem> ("particles");
		Run (30);
		// Renderer and collider switch together: both are off for 30 frames, on by 66 with
		// velocity (-2, 0), and off again once the hazard is back at (5, 0).
		Assert.False (go.renderer.enabled || go.collider2D.enabled);
		Run (36);
		Assert.True (go.renderer.enabled && go.collider2D.enabled);
		Near (-2, 0, go.rigidbody2D.velocity);
		Run (108);
		Assert.True (go.renderer.enabled && go.transform.position.x < 2);
		Run (10);
		Near (5, 0, go.transform.position);
		Assert.False (go.renderer.enabled || go.collider2D.enabled);
		Run (60);
		Near (-2, 0, go.rigidbody2D.velocity);
		// A medium3 contact leaves the particles off before any sword hit; after two sword hits,
		// which raise velocity x to 4 and then 6, the same contact starts them.
		Hit (m, "medium3");
		Assert.False (m.pS.isPlaying);
		Hit (m, "swor");
		Assert.Equal (4f, go.rigidbody2D.velocity.x, 3);
		Assert.True (shared.incbool2 && shared.newhit);
		Hit (m, "swor");
		Assert.Equal (6f, go.rigidbody2D.velocity.x, 3);
		Hit (m, "medium3");
		Assert.True (m.pS.isPlaying);
		Hit (m, "collider2");
		Assert.True (shared.screenflash && shared.hitplayer);
	}

	[Fact]
	public void J24_SFDrifters ()
	{
		SFdrifters d;
		GameObject go = Hazard (out d);
		// The swords sit at different heights, 1 and 3 below, and the swor and 2swor hits give
		// different y results, 0.4 and -0.8.
		sword.localPosition = new Vector3 (0, -1, 0);
		sword2.localPosition = new Vector3 (0, -3, 0);
		Run (66);
		Assert.True (go.renderer.enabled);
		Hit (d, "swor");
		Near (2 + 3, 0.4f, go.rigidbody2D.velocity);
		Run ();
		Hit (d, "2swor");
		Near (5 + 3, 0.4f - 1.2f, go.rigidbody2D.velocity);
		Run ();
		Hit (d, "dual");
		Near (-8 + 3, 0.8f, go.rigidbody2D.velocity);
		Run (135); // the hits slow time to 0.1 for a few frames
		Assert.Equal (5f, go.transform.position.x, 3);
	}

	[Fact]
	public void J25_HitCountAndPresent ()
	{
		Run ();
		// The first frame draws randomint from 20 to 49. With hitcount two short of it, the first
		// new hit adds one without presents, and the second turns activatepresents on and leaves
		// randomint as it was.
		int target = PlayerPrefs.GetInt ("randomint");
		Assert.InRange (target, 20, 49);
		PlayerPrefs.SetInt ("hitcount", target - 2);
		shared.newhit = true;
		Run ();
		Assert.Equal (target - 1, PlayerPrefs.GetInt ("hitcount"));
		Assert.Equal (0, PlayerPrefs.GetInt ("activatepresents"));
		shared.newhit = true;
		Run ();
		Assert.Equal (1, PlayerPrefs.GetInt ("activatepresents"));
		Assert.Equal (target, PlayerPrefs.GetInt ("randomint"));
	}

	static string Text (Component c) { return c.GetComponent<TextMesh> ().text; }

	[Fact]
	public void J26_Scores ()
	{
		SFingamemanager manager = With<SFingamemanager> ("manager");
		SFstars stars = With<SFstars> ("stars");
		stars.gameObject.AddComponent<TextMesh> ();
		stars.pS = With<ParticleSystem> ("particles");
		stars.bigone2 = shared.gameObject;
		stars.manager = manager.gameObject;
		stars.multiplier = With<TextMesh> ("multiplier").gameObject;
		displaystars shown = With<displaystars> ("display");
		shown.gameObject.AddComponent<TextMesh> ();
		shown.stars = stars.gameObject;
		SFscore score = With<SFscore> ("score");
		score.gameObject.AddComponent<TextMesh> ();
		score.manager = manager.gameObject;
		Countdown count = With<Countdown> ("countdown");
		count.gameObject.AddComponent<TextMesh> ();
		count.manager = manager.gameObject;

		// As the scene sets it: the game starts 3 seconds in.
		manager.secondlifetimer = 3f;
		// After 60 frames the countdown reads 2.0, so those frames count as one second from 3; the
		// score is still 0.00 and the multiplier x 1.0.
		Run (60);
		Assert.Equal ("2.0", Text (count));
		Assert.Equal ("0.00", Text (score));
		Assert.Equal ("x 1.0", Text (stars.multiplier.transform));
		Assert.Equal ("1", Text (stars));
		// incbool2 is used up in one frame: the star text goes from 1 to 2 and the flag is
		// cleared.
		shared.incbool2 = true;
		Run ();
		Assert.Equal ("2", Text (stars));
		Assert.False (shared.incbool2);
		// After 150 frames the countdown reads 0.5 and the game has not started. 60 frames later
		// it reads 0.0 and score.timer is about 0.5, the time past zero.
		Run (89);
		Assert.Equal ("0.5", Text (count));
		Assert.Equal ("0.00", Text (score));
		Assert.False (manager.isgame);
		Run (60);
		Assert.Equal ("0.0", Text (count));
		Assert.InRange (score.timer, 0.45f, 0.55f);
		// Ten seconds into the game, the multiplier display has risen to x 1.2.
		Run (600);
		Assert.Equal ("x 1.2", Text (stars.multiplier.transform));
		stars.multipliervalue = 1.5f;
		stars.starscore1 = 7;
		Run ();
		Assert.Equal ("10", Text (shown));
	}

	[Fact]
	public void J27_HitFlashAndShake ()
	{
		// The shake is checked over up to ten frames, stopping at the first one that moves the
		// camera off the origin; 20 frames later the camera is back at (0, 0) and the blood is
		// hidden.
		cam.gameObject.AddComponent<PerlinShake> ();
		hiteffect effect = With<hiteffect> ("effect");
		effect.bigone = shared.gameObject;
		effect.blood = With<Renderer> ("blood").gameObject;
		effect.cam = cam.gameObject;
		Run ();
		Assert.False (effect.blood.renderer.enabled);
		// screenflash is used up in one frame: the blood shows and the flag is cleared.
		shared.screenflash = true;
		Run ();
		Assert.True (effect.blood.renderer.enabled);
		Assert.False (shared.screenflash);
		float moved = 0;
		for (int i = 0; i < 10; i++) {
			Run ();
			moved = Mathf.Abs (cam.transform.position.x) + Mathf.Abs (cam.transform.position.y);
			if (moved > 0) break;
		}
		Assert.True (moved > 0);
		Run (20);
		Assert.False (effect.blood.renderer.enabled);
		Assert.Equal (0f, cam.transform.position.x);
		Assert.Equal (0f, cam.transform.position.y);
	}
}
