/*
 * Exercises world scrolling, hit effects, key-driven scripts, a CharacterController jump and a
 * mouse ray, each test in a fresh scene. Most scripts read keys or the up, back and forward pads
 * held across frames. Run advances the frames, and the tests assert on transforms, speeds,
 * collider and renderer flags, Time.timeScale or captured console output.
 */
using UnityEngine;
using Xunit;

/// <summary>J33-J42: the world, effects and keys.</summary>
public class WorldTests : Scene
{
	/// <summary>hrass3's controls over its pads: up at pixel 0, back at 200, forward at 400.</summary>
	static controls Controls ()
	{
		// With this layout, pixel 50 falls in up, 250 in back and 450 in forward. J33 touches 450
		// and J41 touches 50.
		Pad ("up", 0, 0);
		Pad ("back", 200, 0);
		Pad ("forward", 400, 0);
		return With<controls> ("hrass3");
	}

	[Fact]
	public void J33_ScrollingBackground ()
	{
		MainCamera ();
		controls input = Controls ();
		GameObject bg = Obj ("background");
		scrollingscript scroll = bg.AddComponent<scrollingscript> ();
		scroll.box = bg;
		scroll.isLooping = true;
		Transform[] parts = new Transform[3];
		for (int i = 0; i < 3; i++) {
			parts[i] = With<Renderer> ("part" + i, 10 - 11 * i).transform;
			parts[i].parent = bg.transform;
		}
		// Pixel (300, 300) is above all three pads, so every control input stays 0.
		Touch (300, 300, TouchPhase.Began);
		Assert.Equal (0f, input.upinput + input.backinput + input.forwardinput);
		Input.SetTouches ();
		// The parts start at x 10, -1 and -12. After this first frame the third lies 31 units
		// right of the first.
		Assert.Equal (31f, parts[2].position.x - parts[0].position.x, 3);
		// At rest the background moves 0.1 per frame: -0.1 after one frame and -6.1 after 61.
		Assert.Equal (-0.1f, bg.transform.position.x, 3);
		Run (60);
		Assert.Equal (-6.1f, bg.transform.position.x, 3);
		// Holding forward for 60 frames raises speed above the resting 6. Two frames after
		// release, speed is 6 again and tempspeed has dropped below its peak.
		Touch (450, 50, TouchPhase.Stationary, 60);
		Assert.True (scroll.speed.x > 6);
		float fast = scroll.tempspeed;
		Input.SetTouches ();
		Run (2);
		Assert.Equal (6f, scroll.speed.x);
		Assert.True (scroll.tempspeed < fast);
		// Pressed and released again and again, forward never scrolls slower than at rest.
		for (int i = 0; i < 5; i++) {
			// This is checked on the first held frame of each press, not only after the hold.
			Touch (450, 50, TouchPhase.Stationary);
			Assert.True (scroll.speed.x >= 6);
			Touch (450, 50, TouchPhase.Stationary, 59);
			Input.SetTouches ();
			Run (60);
		}
	}

	[Fact]
	public void J34_ConstantScrollersAndSprint ()
	{
		rockscroll rock = With<rockscroll> ("rock");
		rock.box = rock.gameObject;
		Renderer shown = rock.gameObject.AddComponent<Renderer> ();
		shown.enabled = false;
		obstaclescroll obstacle = With<obstaclescroll> ("obstacle");
		obstacle.box = obstacle.gameObject;
		playermove sprint = With<playermove> ("player");
		sprint.box = sprint.gameObject;
		// Over 60 frames rock and obstacle drift to -1, while the player advances to 7.
		Run (60);
		Assert.Equal (-1f, rock.transform.position.x, 3);
		Assert.Equal (-1f, obstacle.transform.position.x, 3);
		Assert.Equal (7f, sprint.transform.position.x, 3);
		Key (KeyCode.Y, true);
		Assert.True (shown.enabled);
		// Holding S for 60 frames sprints above 16, and letting go restores 7.
		Key (KeyCode.S, true, 60);
		Assert.True (sprint.speed.x > 16);
		Key (KeyCode.S, false);
		Assert.Equal (7f, sprint.speed.x);
	}

	[Fact]
	public void J35_KnockbackOnTheBox ()
	{
		GameObject box = Obj ("box");
		Body (box);
		collider hit = With<collider> ("collider");
		hit.box = box;
		Hit (hit, "fireball");
		// A fireball sets the box moving at (-2, -2). A rock then leaves it at (-6, -6) and has
		// its own collider and renderer switched off.
		Near (-2, -2, box.rigidbody2D.velocity);
		GameObject rock = Hit (hit, "rock");
		Near (-6, -6, box.rigidbody2D.velocity);
		Assert.False (rock.collider2D.enabled || rock.renderer.enabled);
	}

	[Fact]
	public void J36_SwordHitEffects ()
	{
		Camera cam = MainCamera ();
		cam.gameObject.AddComponent<RandomShake> ();
		swordcollider sword = With<swordcollider> ("swor");
		sword.cam = cam.gameObject;
		sword.pS = With<ParticleSystem> ("particles");
		sellswordcollider sell = With<sellswordcollider> ("sellswor");
		sell.pS = With<ParticleSystem> ("sellparticles");
		Run ();
		// A mini1 hit plays the sword's particles and shakes the camera. Twenty frames later the
		// camera is back at the origin.
		Hit (sword, "mini1");
		Assert.True (sword.pS.isPlaying);
		Run (2);
		Assert.NotEqual (0f, Mathf.Abs (cam.transform.position.x) + Mathf.Abs (cam.transform.position.y));
		Run (20);
		Near (0, 0, cam.transform.position);
		// sellswordcollider ignores mini1 but reacts to medium3 with hit2 and particles.
		Hit (sell, "mini1");
		Assert.False (sell.hit2 || sell.pS.isPlaying);
		Hit (sell, "medium3");
		Assert.True (sell.hit2 && sell.pS.isPlaying);
	}

	[Fact]
	public void J37_BigBoom ()
	{
		CircleCollider2D circle = With<CircleCollider2D> ("boom");
		With<bigboom> ("bigboom").boom = circle.gameObject;
		// The radius is 4 after 61 frames and between 6 and 6.05 after 121. Ten further frames
		// leave it unchanged, so growth stops near 6.
		Run (61);
		Assert.Equal (4f, circle.radius, 3);
		Run (60);
		Assert.InRange (circle.radius, 6f, 6.05f);
		float last = circle.radius;
		Run (10);
		Assert.Equal (last, circle.radius);
	}

	[Fact]
	public void J38_Blocks ()
	{
		GameObject playa = Obj ("playa");
		block b = With<block> ("block");
		b.playa = playa;
		GameObject stack = Obj ("stack");
		GameObject[] blocks = { Obj ("block1"), Obj ("block2"), Obj ("block3") };
		foreach (GameObject one in blocks) one.transform.parent = stack.transform;
		b.block1 = blocks[0];
		b.block2 = blocks[1];
		b.block3 = blocks[2];
		for (int i = 0; i < 3; i++) {
			// Each H press detaches the next block from the stack in order and leaves the later
			// ones still parented.
			Key (KeyCode.H, true);
			Assert.Null (blocks[i].transform.parent);
			if (i < 2) Assert.NotNull (blocks[i + 1].transform.parent);
			Key (KeyCode.H, false);
		}
		Key (KeyCode.G, true);
		playa.transform.position = new Vector3 (5, 0, 0);
		// No frame runs between the move and this check, so the block follows playa as soon as
		// playa moves.
		Assert.Equal (5f, b.transform.position.x);
	}

	[Fact]
	public void J39_Shadow ()
	{
		shadow s = With<shadow> ("shadow");
		// Reflection gives every public SpriteRenderer field its own renderer, on an object named
		// after the field.
		foreach (var field in typeof (shadow).GetFields ())
			if (field.FieldType == typeof (SpriteRenderer)) field.SetValue (s, With<SpriteRenderer> (field.Name));
		s.co = With<BoxCollider2D> ("co").gameObject;
		// X sets timeScale to 0.3. Z then disables co's collider and sets body alpha to 5 and
		// calf1 alpha to 1.
		Key (KeyCode.X, true);
		Assert.Equal (0.3f, Time.timeScale);
		Key (KeyCode.Z, true);
		Assert.False (s.co.collider2D.enabled);
		Assert.Equal (5f, s.body.color.a);
		Assert.Equal (1f, s.calf1.color.a);
	}

	[Fact]
	public void J40_AnimatorKeys ()
	{
		GameObject go = Obj ("player");
		Animator animator = go.AddComponent<Animator> ();
		go.AddComponent<roll> ();
		go.AddComponent<move> ();
		go.AddComponent<Animation> ();
		go.AddComponent<sworscript> ();
		// V and L are held before K. Together they give roll true, speed 2 and the ss clip, and
		// releasing L and K gives roll false and speed 1.
		Input.SetKey (KeyCode.V, true);
		Input.SetKey (KeyCode.L, true);
		Key (KeyCode.K, true);
		Assert.True (animator.GetBool ("roll"));
		Assert.Equal (2f, animator.GetFloat ("speed"));
		Assert.True (go.animation.IsPlaying ("ss"));
		Input.SetKey (KeyCode.L, false);
		Key (KeyCode.K, false);
		Assert.False (animator.GetBool ("roll"));
		Assert.Equal (1f, animator.GetFloat ("speed"));
	}

	[Fact]
	public void J41_CharacterJump ()
	{
		Controls ();
		GameObject ground = Obj ("ground", 0, -2);
		// The ground's top is at -1.5. That is where the bottom of a default 2-unit-high
		// controller centred at -0.5 sits, so the first frame finds it grounded.
		ground.AddComponent<BoxCollider> ().size = new Vector3 (10, 1, 1);
		GameObject player = Obj ("player", 0, -0.5f);
		CharacterController body = player.AddComponent<CharacterController> ();
		newjump jumper = player.AddComponent<newjump> ();
		Run ();
		Assert.True (body.isGrounded);
		// A tap on "up", then up held for 12 frames: the hold lightens gravity and jumps higher.
		float[] peak = { -0.5f, -0.5f };
		int[] held = { 1, 12 };
		for (int i = 0; i < 2; i++) {
			// Pixel 50 is on up. A hold longer than 6 frames halves gravity from 40 to 20, and
			// after 120 frames the player has landed at -0.5 with gravity back at 40.
			Touch (50, 50, TouchPhase.Stationary, held[i]);
			Assert.Equal (held[i] > 6 ? 20f : 40f, jumper.gravity);
			Input.SetTouches ();
			for (int f = 0; f < 120; f++) {
				Run ();
				peak[i] = System.Math.Max (peak[i], player.transform.position.y);
			}
			Assert.True (body.isGrounded);
			Assert.Equal (-0.5f, player.transform.position.y, 3);
			Assert.Equal (40f, jumper.gravity);
		}
		Assert.True (peak[1] > peak[0] && peak[0] > -0.5f);
	}

	[Fact]
	public void J42_ClickRay ()
	{
		// The target sits 5 units along z, has a collider and is tagged "button". Console output
		// is captured so the click log can be checked.
		With<ray> ("ray");
		GameObject target = Obj ("target");
		target.transform.position = new Vector3 (0, 0, 5);
		target.AddComponent<BoxCollider> ();
		target.tag = "button";
		var log = new System.IO.StringWriter ();
		var console = System.Console.Out;
		System.Console.SetOut (log);
		try {
			Input.SetMouseButton (0, true);
			Run (2);
			Input.SetMouseButton (0, false);
			// With the collider disabled, the second press must log nothing.
			target.collider.enabled = false;
			Run ();
			Input.SetMouseButton (0, true);
			Run ();
		} finally {
			System.Console.SetOut (console);
		}
		Assert.Equal ("object clicked: button", log.ToString ().Split ('\n')[0].Trim ());
		// Exactly one line is logged, so holding the button through a second frame does not log
		// again.
		Assert.Equal (1, log.ToString ().Split ("object clicked").Length - 1);
	}
}
