/*
 * Drives the keyboard player through held keys. It covers walking and facing with Oplayerscroll,
 * the charged jump and the high-force jump, time control on S and A, the roll, sword and jump
 * animations, and the switch between touch and keyboard scripts when the mobile flag changes.
 */
using UnityEngine;
using Xunit;

/// <summary>J8-J12: the keyboard player.</summary>
public class KeyboardTests : Scene
{
	[Fact]
	public void J8_WalkingAndFacing ()
	{
		GameObject box = Obj ("box");
		Oplayerscroll scroll = box.AddComponent<Oplayerscroll> ();
		scroll.box = box;
		accessminis minis = With<accessminis> ("minis");
		minis.playa = box;
		// Sixty frames of D move the box 3 to the right, 0.05 a frame, and set xer to 1; sixty
		// frames of A bring it back to 0 and set xer to -1.
		Key (KeyCode.D, true, 60);
		Assert.Equal (3f, box.transform.position.x, 3);
		Assert.Equal (1, minis.xer);
		Input.SetKey (KeyCode.D, false);
		Key (KeyCode.A, true, 60);
		Assert.Equal (0f, box.transform.position.x, 3);
		Assert.Equal (-1, minis.xer);
		Key (KeyCode.A, false);
		// A new press of A turns the box to face -z. Ending at -0.05 means the press moved it one
		// frame's step, and nothing moved it in the ten frames after release.
		Key (KeyCode.A, true);
		Assert.Equal (-1f, box.transform.forward.z, 3);
		Key (KeyCode.A, false, 10);
		Assert.Equal (-0.05f, box.transform.position.x, 3);
	}

	[Fact]
	public void J9_ChargedJump ()
	{
		Player p = new Player ();
		Origidjump charge = p.playa.AddComponent<Origidjump> ();
		charge.player = p.playa;
		charge.player1 = p.playa.AddComponent<Animator> ();
		// With S held, 30 frames of O bring x1 to at least 0.5 and make boost positive; releasing
		// O launches at 14 with gravityScale 4 and clears both values.
		Input.SetKey (KeyCode.S, true);
		Key (KeyCode.O, true, 30);
		Assert.True (charge.x1 >= 0.5f);
		Assert.True (charge.boost > 0);
		Input.SetKey (KeyCode.S, false);
		Key (KeyCode.O, false);
		Assert.Equal (4f, p.body.gravityScale);
		Assert.Equal (14f, p.body.velocity.y, 3);
		Assert.Equal (0f, charge.x1);
		Assert.Equal (0f, charge.boost);
	}

	[Fact]
	public void J9_HighForceAndLanding ()
	{
		Player p = new Player ();
		Run ();
		Hit (p.ojump, "level");
		Assert.True (p.ojump.grounded);
		p.ojump.grounded = false;
		Key (KeyCode.W, true, 20);
		Assert.Equal (1.7f, p.body.gravityScale);
		Assert.True (p.ojump.highforce < 15 && p.body.velocity.y > 0);
		// block2 puts highforce back to 15; asteroidbig grounds the player but leaves a lowered
		// highforce of 3 as it is.
		Hit (p.ojump, "block2");
		Assert.Equal (15f, p.ojump.highforce);
		p.ojump.highforce = 3;
		p.ojump.grounded = false;
		Hit (p.ojump, "asteroidbig");
		Assert.True (p.ojump.grounded);
		Assert.Equal (3f, p.ojump.highforce);
	}

	[Fact]
	public void J10_TimeControl ()
	{
		new Player ();
		// Holding S keeps raising timeScale above 1 each frame; A drops it to 0.6 and keeps
		// lowering it while held, and release puts it back to 1.
		Key (KeyCode.S, true, 5);
		float before = Time.timeScale;
		Run ();
		Assert.True (Time.timeScale > before && before > 1);
		Input.SetKey (KeyCode.S, false);
		Key (KeyCode.A, true);
		Assert.Equal (0.6f, Time.timeScale, 3);
		Run (30);
		Assert.True (Time.timeScale < 0.6f);
		Key (KeyCode.A, false);
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void J11_SwordRollAndJump ()
	{
		Player p = new Player ();
		p.ojump.grounded = true;
		Key (KeyCode.S, true);
		Assert.True (p.Playing ("newroll"));
		Assert.False (p.test.rolldown);
		Key (KeyCode.S, false);
		// After 240 frames of J, slicestr is at least 3 and under 3.02, and newslice plays;
		// releasing J turns the trail on and swaps newslice for newslice2.
		Key (KeyCode.J, true, 240);
		Assert.True (p.test.slicestr >= 3 && p.test.slicestr < 3.02f);
		Assert.True (p.Playing ("newslice"));
		Key (KeyCode.J, false);
		Assert.True (p.trail.Emit);
		Assert.True (p.Playing ("newslice2"));
		Assert.False (p.Playing ("newslice"));
		Key (KeyCode.W, true);
		Assert.Equal (14f, p.body.velocity.y, 3);
		Assert.False (p.ojump.grounded);
		// Fifteen frames into holding W, activatehigh is set and release clears it; S pressed
		// while in the air then sets rolldown, which S on the ground did not.
		Run (15);
		Assert.True (p.test.activatehigh);
		Key (KeyCode.W, false);
		Assert.False (p.test.activatehigh);
		Key (KeyCode.S, true);
		Assert.True (p.test.rolldown);
	}

	[Fact]
	public void J12_TouchOrKeyboard ()
	{
		// Built with true, the player runs its touch and playerscroll scripts with the keyboard
		// ones off; clearing ismobile swaps all four within one frame.
		Player p = new Player (true);
		Run ();
		Assert.True (p.touch.enabled && p.playa.GetComponent<playerscroll> ().enabled);
		Assert.False (p.test.enabled || p.playa.GetComponent<Oplayerscroll> ().enabled);
		p.mobile.ismobile = false;
		Run ();
		Assert.False (p.touch.enabled || p.playa.GetComponent<playerscroll> ().enabled);
		Assert.True (p.test.enabled && p.playa.GetComponent<Oplayerscroll> ().enabled);
	}
}
