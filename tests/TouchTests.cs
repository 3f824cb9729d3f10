/*
 * Drives the touch-control scripts with scripted touches, one frame per Touch call, over pads 100
 * pixels square. Each test builds a fresh scene and checks positions, velocities, animation clips
 * and script fields. J13 and J14 use the full Player with ismobile true. J15 to J17 build only the
 * pad, objects and scripts they need. J18 checks how TouchManager renumbers the touch indices its
 * TouchLogic watchers hold.
 */
using UnityEngine;
using Xunit;

/// <summary>J13-J18: touch controls. Pads: pad at pixel 0, pad2 at 200, timepad at 400, back at 600, up and forward above.</summary>
public class TouchTests : Scene
{
	[Fact]
	public void J13_SwipePadAndSwordPad ()
	{
		Player p = new Player (true);
		p.ojump.grounded = true;
		// Pixel 210 lies inside pad2 (200 to 300), so this is a 40-pixel rightward swipe on the
		// swipe pad.
		Touch (210, 50, TouchPhase.Began);
		Touch (250, 50, TouchPhase.Moved, 2);
		float x = p.playa.transform.position.x;
		Touch (250, 50, TouchPhase.Stationary, 60);
		// Holding for 60 frames after the rightward swipe moves the player exactly 3 world units
		// to the right.
		Assert.Equal (x + 3, p.playa.transform.position.x, 3);
		// The finger slides off pad2 and lifts there: the swipe still ends.
		Touch (250, 150, TouchPhase.Moved);
		Touch (250, 150, TouchPhase.Ended);
		Assert.False (p.touch.movingforward);
		// A leftward swipe of the same length, held for 60 frames, brings x back to its start to
		// one decimal place.
		Swipe (290, 50, 250, 50, 60);
		Assert.Equal (x, p.playa.transform.position.x, 1);

		// A downward swipe on pad2 rolls. The upward swipe that follows jumps, with velocity above
		// 12 and gravityScale 4, and clears grounded.
		Swipe (250, 90, 250, 20);
		Assert.True (p.Playing ("newroll"));
		Swipe (250, 20, 250, 90);
		Assert.True (p.body.velocity.y > 12 && p.body.gravityScale == 4);
		Assert.False (p.ojump.grounded);

		p.ojump.grounded = true;
		// Pixel 50 is on "pad", the sword pad. A grounded press winds up newslice, and lifting
		// swings newslice2 with the trail emitting.
		Touch (50, 50, TouchPhase.Began);
		Touch (50, 50, TouchPhase.Stationary);
		Assert.True (p.Playing ("newslice"));
		Touch (50, 50, TouchPhase.Ended);
		Assert.True (p.Playing ("newslice2") && p.trail.Emit);
		// In the air a drag of 40 pixels releases the swing early.
		p.ojump.grounded = false;
		// The drag runs from pixel 10 to 50, the 40 pixels the comment above refers to.
		Touch (10, 50, TouchPhase.Began);
		Touch (10, 50, TouchPhase.Stationary);
		Touch (50, 50, TouchPhase.Moved);
		Assert.True (p.Playing ("overheadswing3"));
	}

	[Fact]
	public void J14_TimePadSword ()
	{
		Player p = new Player (true);
		GameObject go = Obj ("burst");
		go.AddComponent<Animation> ();
		timeburster burst = go.AddComponent<timeburster> ();
		burst.playa3 = p.playa;
		burst.swordscript = p.trail.gameObject;
		p.ojump.grounded = true;
		// Pixel 450 is on timepad (400 to 500). Grounded, it gives the newslice pair. Airborne, it
		// gives the overheadswing pair.
		Touch (450, 50, TouchPhase.Stationary);
		Assert.True (go.animation.IsPlaying ("newslice"));
		Touch (450, 50, TouchPhase.Ended);
		Assert.True (go.animation.IsPlaying ("newslice2") && p.trail.Emit);
		p.ojump.grounded = false;
		Touch (450, 50, TouchPhase.Stationary);
		Assert.True (go.animation.IsPlaying ("overheadswing"));
		Touch (450, 50, TouchPhase.Ended);
		Assert.True (go.animation.IsPlaying ("overheadswing2"));
		// The airborne release must not leave the earlier grounded newslice2 still playing.
		Assert.False (go.animation.IsPlaying ("newslice2"));
		// A drag of 40 pixels releases the swing early.
		Touch (410, 50, TouchPhase.Began);
		Touch (410, 50, TouchPhase.Stationary);
		Touch (450, 50, TouchPhase.Moved);
		Assert.True (go.animation.IsPlaying ("overheadswing3"));
	}

	[Fact]
	public void J15_SwipeSliceRollAndCharge ()
	{
		// Here itest alone reads "pad". A 60-pixel leftward swipe slices, and a 50-pixel downward
		// one rolls.
		Pad ("pad", 0, 0);
		GameObject go = Obj ("skele");
		go.AddComponent<Animation> ();
		itest swipe = go.AddComponent<itest> ();
		Touch (90, 50, TouchPhase.Began);
		Touch (30, 50, TouchPhase.Moved);
		Assert.True (go.animation.IsPlaying ("newslice"));
		Touch (30, 50, TouchPhase.Ended);
		Assert.True (go.animation.IsPlaying ("newslice2"));
		Assert.False (go.animation.IsPlaying ("newslice"));
		Touch (50, 90, TouchPhase.Began);
		Touch (50, 40, TouchPhase.Moved);
		Assert.True (go.animation.IsPlaying ("newroll"));
		Touch (50, 40, TouchPhase.Ended);
		Touch (50, 10, TouchPhase.Began);
		// An upward swipe moved for 30 frames charges x1 to 0.5. J16 gets 0.3 from 18 frames,
		// which matches 1/60 per frame.
		Touch (50, 60, TouchPhase.Moved, 30);
		Assert.Equal (0.5f, swipe.x1, 3);
		Assert.True (swipe.isjump);
		// Lifted after sliding off the pad, or cancelled: the gesture ends all the same.
		Touch (50, 150, TouchPhase.Moved);
		Touch (50, 150, TouchPhase.Ended);
		Assert.False (swipe.isjump);
		Touch (90, 50, TouchPhase.Began);
		Touch (30, 50, TouchPhase.Moved);
		// A Canceled phase ends the swipe like Ended: the attack clears and vertical tracking
		// reopens.
		Touch (30, 50, TouchPhase.Canceled);
		Assert.True (!swipe.isatk && swipe.calcvertical);
	}

	static jump JumpScene (out rigidjump charge)
	{
		// One frame is run before returning, so the tests start with the gravityScale of 2 that
		// J16 asserts.
		Pad ("pad", 0, 0);
		GameObject playa = Obj ("playa");
		Body (playa);
		charge = playa.AddComponent<rigidjump> ();
		charge.player = playa;
		charge.player1 = playa.AddComponent<Animator> ();
		jump j = playa.AddComponent<jump> ();
		j.player = playa;
		Run ();
		return j;
	}

	[Fact]
	public void J16_SwipeJumpByHoldTime ()
	{
		rigidjump charge;
		jump j = JumpScene (out charge);
		Assert.Equal (2f, j.rigidbody2D.gravityScale);
		Touch (50, 10, TouchPhase.Began);
		Touch (50, 60, TouchPhase.Moved);
		// One Moved frame plus 17 stationary frames make 18 frames of charge, giving x1 of 0.3.
		Touch (50, 60, TouchPhase.Stationary, 17);
		float x1 = charge.x1;
		Assert.Equal (0.3f, x1, 3);
		Touch (50, 60, TouchPhase.Ended);
		// Release velocity is (600 + 5 * 0.3) * 0.02 = 12.03, and the charge is zeroed afterwards.
		Assert.Equal ((600 + 5 * x1) * 0.02f, j.rigidbody2D.velocity.y, 3);
		Assert.Equal (0f, charge.x1);
		// A charge lifted off the pad is released all the same.
		Touch (50, 10, TouchPhase.Began);
		Touch (50, 60, TouchPhase.Moved);
		Touch (50, 160, TouchPhase.Ended);
		Assert.False (charge.isjump);
	}

	/// <summary>
	/// Tiers by x1: 0.05 gives force 700 and gravity 4, 0.3 gives 601.5, and 0.7 gives 650. At 0.5
	/// the expected velocity is 0 and gravity stays 2.
	/// </summary>
	[Theory]
	[InlineData (0.05f, 700f, 4f)]
	[InlineData (0.3f, 601.5f, 2f)]
	[InlineData (0.7f, 650f, 2f)]
	[InlineData (0.5f, 0f, 2f)]
	public void J16_JumpTiers (float x1, float force, float gravity)
	{
		rigidjump charge;
		jump j = JumpScene (out charge);
		j.x1 = x1;
		j.dojump ();
		Assert.Equal (force * 0.02f, j.rigidbody2D.velocity.y, 3);
		Assert.Equal (gravity, j.rigidbody2D.gravityScale);
	}

	[Fact]
	public void J17_BulletTime ()
	{
		// Pad "back" spans pixels 600 to 700. The touchanimate is disabled yet is still expected
		// to set timeon from the touch at 650.
		Pad ("back", 600, 0);
		GameObject skele = Obj ("skele");
		touchanimate touch = skele.AddComponent<touchanimate> ();
		touch.enabled = false;
		bullettime bullet = With<bullettime> ("back1");
		bullet.skele = skele;
		With<time> ("time").back1 = bullet.gameObject;
		Run ();
		Assert.Equal (1f, Time.timeScale);
		Key (KeyCode.B, true);
		Assert.Equal (0.2f, Time.timeScale);
		Key (KeyCode.B, false);
		Assert.Equal (1f, Time.timeScale);
		Touch (650, 50, TouchPhase.Began);
		Assert.True (touch.timeon);
		Input.SetTouches ();
		// Two frames after the touch ends, time runs at 0.3. Holding B still overrides this to
		// 0.2.
		Run (2);
		Assert.Equal (0.3f, Time.timeScale);
		Key (KeyCode.B, true);
		Assert.Equal (0.2f, Time.timeScale);
	}

	[Fact]
	public void J18_TouchIndexBookkeeping ()
	{
		TouchManager manager = With<TouchManager> ("manager");
		TouchLogic later = With<TouchLogic> ("later");
		TouchLogic first = With<TouchLogic> ("first");
		later.touch2Watch = 2;
		// The list order is later then first. One ended touch, the only touch this frame, moves
		// the watcher of index 2 down to 1, while first ends at 0.
		manager.touches2Manage = new[] { later, first };
		Touch (500, 300, TouchPhase.Ended);
		Assert.Equal (1, later.touch2Watch);
		Assert.Equal (0, first.touch2Watch);

		// Touches 0 and 1 end in one frame: the watched touch 2 becomes touch 0.
		later.touch2Watch = 2;
		Input.SetTouches (new Touch { phase = TouchPhase.Ended }, new Touch { phase = TouchPhase.Ended }, new Touch { phase = TouchPhase.Stationary });
		Run ();
		Assert.Equal (0, later.touch2Watch);
	}
}
