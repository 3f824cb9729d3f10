/*
 * Builds the final scene's player by hand and checks jumping and rolling, time scaling with the
 * drift it causes, and hits that push playa back. playa carries the jump, time and scroll scripts,
 * skele carries the legacy animation driven by animate, and player is a trigger box parented under
 * playa. xUnit makes a new instance for each test, so every test starts from the scene this
 * constructor builds.
 */
using UnityEngine;
using Xunit;

/// <summary>J19-J21: the final scene, loaded as "finalsimple".</summary>
public class FinalTests : Scene
{
	GameObject playa, skele, player;
	Rigidbody2D body;
	finaljump jumper;
	finaltime timer;
	animate anim;

	public FinalTests ()
	{
		playa = Obj ("playa");
		body = Body (playa);
		jumper = playa.AddComponent<finaljump> ();
		timer = playa.AddComponent<finaltime> ();
		playa.AddComponent<finalplayerscroll> ().box = playa;
		skele = jumper.skele = Obj ("skele");
		skele.AddComponent<Animation> ();
		anim = skele.AddComponent<animate> ();
		anim.playa = playa;
		player = anim.player = Obj ("player");
		// Parenting player under playa lets its trigger use playa's Rigidbody2D, which the physics
		// stub finds by walking up the parents; without that, the rock in J21 and the player would
		// be two colliders with no body, and no trigger pair would form.
		player.transform.parent = playa.transform;
		player.AddComponent<BoxCollider2D> ().isTrigger = true;
		player.AddComponent<finalcollider> ().box = playa;
		Run ();
	}

	[Fact]
	public void J19_RunRollAndJump ()
	{
		Assert.True (skele.animation.IsPlaying ("newrun"));
		Hit (jumper, "level");
		Assert.True (jumper.grounded);
		Key (KeyCode.K, true);
		Assert.True (skele.animation.IsPlaying ("newroll"));
		Key (KeyCode.K, false);
		Key (KeyCode.I, true);
		Assert.True (skele.animation.IsPlaying ("jump"));
		Near (0.2f, 14f, body.velocity);
		Assert.False (jumper.grounded);
		Run (8);
		Assert.Equal (3f, body.gravityScale);
		Key (KeyCode.I, false, 2);
		Assert.Equal (6f, body.gravityScale);

		// While the body sleeps, the stub's gravity step leaves its velocity alone, so the drop to
		// v - 8 can be checked to three places.
		body.Sleep ();
		float v = body.velocity.y;
		Key (KeyCode.K, true, 2);
		Assert.Equal (v - 8, body.velocity.y, 3);
		Assert.False (anim.rolldown);
	}

	[Fact]
	public void J20_TimeRampAndDrift ()
	{
		// Starting 0.05 left of zero lets the checks below see playa drift right past 0 and then
		// stop moving.
		playa.transform.position = new Vector3 (-0.05f, 0, 0);
		Key (KeyCode.S, true, 3);
		float x = playa.transform.position.x;
		Run ();
		Assert.True (Time.timeScale > 1 && timer.ft > Time.timeScale);
		// The drift over one frame is (0.4 + ft / 10) times deltaTime; with ft at 2, for example,
		// that is 0.6 * deltaTime.
		Assert.Equal (x + (0.4f + timer.ft / 10) * Time.deltaTime, playa.transform.position.x, 5);
		Run (10);
		x = playa.transform.position.x;
		Assert.True (x > 0);
		Run (5);
		Assert.Equal (x, playa.transform.position.x);

		Input.SetKey (KeyCode.S, false);
		Key (KeyCode.A, true);
		// A sets timeScale to 0.6 at once, and holding it lowers both timeScale and bt; release
		// puts timeScale back to 1 and bt to 0.6.
		Assert.Equal (0.6f, Time.timeScale, 3);
		Run (20);
		Assert.True (timer.bt <= 0.5f && Time.timeScale < 0.6f);
		Key (KeyCode.A, false);
		Assert.Equal (1f, Time.timeScale);
		Assert.Equal (0.6f, timer.bt);
	}

	[Fact]
	public void J21_Hits ()
	{
		// A rock with no body of its own, moved by rockscroll, meets the player, whose body is on playa.
		GameObject rock = Obj ("rock", 1.5f, 0);
		rock.AddComponent<BoxCollider2D> ();
		rock.AddComponent<Renderer> ();
		rockscroll scroll = rock.AddComponent<rockscroll> ();
		scroll.box = rock;
		// The rock starts 1.5 to the right of the player, and two frames are enough for the
		// overlap: playa's velocity becomes (-10, -10) and the rock's collider and renderer are
		// both turned off.
		scroll.speed = new Vector2 (60, 0);
		Run (2);
		Near (-10, -10, body.velocity);
		Assert.False (rock.collider2D.enabled || rock.renderer.enabled);
		GameObject debris = Hit (player.GetComponent<finalcollider> (), "debris");
		Assert.Equal (-20f, body.velocity.x, 3);
		Assert.False (debris.collider2D.enabled);
		// A stone hit leaves the x velocity at the -20 that the debris hit set.
		Hit (player.GetComponent<finalcollider> (), "stone");
		Assert.Equal (-20f, body.velocity.x, 3);
	}
}
