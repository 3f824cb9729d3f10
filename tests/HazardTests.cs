/*
 * Checks the sliceable hazards (asteroid, meteor, the minis and mediums, the fireball and the
 * projectile) against a main camera, a sword whose height picks how a hit sends the hazard back, a
 * gui object and a foreground object. Hazards are built through a dynamic helper, so the same
 * fields can be set on any hazard type. Each test then steps frames, sends named hits and checks
 * velocity, position and renderer state.
 */
using UnityEngine;
using Xunit;

/// <summary>J28-J32: hazards. The main camera at the origin sees world x within about 8.8.</summary>
public class HazardTests : Scene
{
	Transform sword;
	testgui gui;
	GameObject fg;

	public HazardTests ()
	{
		MainCamera ();
		sword = Obj ("sword").transform;
		gui = With<testgui> ("gui");
		fg = Obj ("fg");
	}

	/// <summary>
	/// gui and fg are set by late binding, which throws at run time if the chosen type lacks either
	/// field.
	/// </summary>
	GameObject Hazard (System.Type type, out dynamic h)
	{
		h = Hazard (type, sword);
		h.gui = gui.gameObject;
		h.fg = fg;
		return ((Component)h).gameObject;
	}

	[Theory]
	[InlineData (typeof (asteroid))]
	[InlineData (typeof (meteor))]
	public void J28_AsteroidAndMeteor (System.Type type)
	{
		dynamic h;
		GameObject go = Hazard (type, out h);
		h.setspeedx = 100f;
		h.setspeedy = 50f;
		h.standardx = 100f;
		h.standardy = 50f;
		// With standardx 100 and standardy 50, the hazard is hidden for the first 30 frames, shown
		// by frame 66 and then moving at (-2, -1).
		Run (30);
		Assert.False (go.renderer.enabled);
		Run (36);
		Assert.True (go.renderer.enabled);
		Near (-2, -1, go.rigidbody2D.velocity);
		Run (108);
		// After 108 frames in view it is still left of x 2; ten frames later it is back at (5, 0)
		// and hidden, and it comes round again at the same velocity.
		Assert.True (go.renderer.enabled && go.transform.position.x < 2);
		Run (10);
		Near (5, 0, go.transform.position);
		Assert.False (go.renderer.enabled);
		Run (60);
		Near (-2, -1, go.rigidbody2D.velocity);
		// With the sword 1.5 below its parent, a sword hit sends the hazard back at (2, 0); a
		// shield hit then gives (-2/3, 0).
		sword.localPosition = new Vector3 (0, -1.5f, 0);
		Hit (go.transform, "swor");
		Near (2, 0, go.rigidbody2D.velocity);
		Run ();
		Hit (go.transform, "shield");
		Near (-2 / 3f, 0, go.rigidbody2D.velocity);
		// From (-3, -6), a level hit flips only the y part, giving (-3, 6).
		go.rigidbody2D.velocity = new Vector2 (-3, -6);
		Run ();
		Hit (go.transform, "level");
		Near (-3, 6, go.rigidbody2D.velocity);
		Run (60);
		Near (5, 0, go.transform.position);
		Assert.False (go.renderer.enabled);
		Run (120);
		Assert.True (go.renderer.enabled);
		// bigboom hides the hazard at once, but fg goes only once gui's enabled1 is set and a
		// frame runs.
		Hit (go.transform, "bigboom");
		Assert.False (go.renderer.enabled);
		Assert.NotNull (GameObject.Find ("fg"));
		gui.enabled1 = true;
		Run ();
		Assert.Null (GameObject.Find ("fg"));
	}

	/// <summary>
	/// Each row is a sword height and the velocity the asteroid takes after one sword hit: 0 gives
	/// (2, 2), -1.5 gives (4, 1), -3 gives (2, -2), and -1.3 stops it dead.
	/// </summary>
	[Theory]
	[InlineData (0f, 2f, 2f)]
	[InlineData (-1.5f, 4f, 1f)]
	[InlineData (-3f, 2f, -2f)]
	[InlineData (-1.3f, 0f, 0f)]
	public void J28_SwordHeightBands (float height, float vx, float vy)
	{
		dynamic h;
		GameObject go = Hazard (typeof (asteroid), out h);
		h.standardx = 100f;
		h.standardy = 50f;
		Run ();
		sword.localPosition = new Vector3 (0, height, 0);
		Hit (go.transform, "swor");
		Near (vx, vy, go.rigidbody2D.velocity);
	}

	[Fact]
	public void J29_MinisWithSharedTuning ()
	{
		Player p = new Player ();
		// The mini reads its tuning through accessminis, and the hp bar watches the same object
		// through bigone.
		accessminis minis = With<accessminis> ("minis");
		minis.playa = p.playa;
		minis.setspeedx = 200;
		minis.standardx = 100;
		minis.standardy = 100;
		hpbar bar = With<hpbar> ("hp");
		bar.bigone = minis.gameObject;
		bar.bar = Obj ("bar");
		dynamic h;
		GameObject go = Hazard (typeof (mini), out h);
		h.bigone = minis.gameObject;
		h.skele = p.skele;
		h.empty = p.mobile.gameObject;
		Run (66);
		Near (-4, 0, go.rigidbody2D.velocity);
		Hit (go.transform, "swor");
		Near (-2, 3, go.rigidbody2D.velocity);
		// One sword hit sets increment to 0.01, and two frames later the bar is at x -0.37; after
		// the second hit it is at -0.36, 0.01 further right.
		Assert.Equal (0.01f, minis.increment, 5);
		Run (2);
		Assert.Equal (-0.37f, bar.bar.transform.position.x, 5);
		// With A held for two frames, the second sword hit gives (-4, 6), twice the first hit's
		// (-2, 3).
		Key (KeyCode.A, true, 2);
		Hit (go.transform, "swor");
		Near (-4, 6, go.rigidbody2D.velocity);
		Run (2);
		Assert.Equal (-0.36f, bar.bar.transform.position.x, 5);
	}

	[Fact]
	public void J30_Mediums ()
	{
		Player p = new Player ();
		accessmediums shared = With<accessmediums> ("mediums");
		shared.standardx = 100;
		shared.standardy = 100;
		shared.standardslicestr = 10;
		dynamic h;
		GameObject go = Hazard (typeof (mediums), out h);
		h.bigone = shared.gameObject;
		h.skele = p.skele;
		// The hit uses up the player's slicestr, taking it from 2 to 0, and sets incbool2 on the
		// shared object; a collider2 hit then sets hitplayer.
		p.test.slicestr = 2;
		Run ();
		Hit (go.transform, "swor");
		Near (2.4f, 3.6f, go.rigidbody2D.velocity);
		Assert.Equal (0f, p.test.slicestr);
		Assert.True (shared.incbool2);
		Hit (go.transform, "collider2");
		Assert.True (shared.hitplayer);
	}

	[Fact]
	public void J31_Fireball ()
	{
		// Starting at x -7.5 with start 1, frequency 3 and setspeed 2, the fireball is shown and
		// moving with speed.z 2 after 62 frames. 30 frames later it is hidden, stopped and right
		// of -8, and after 160 more it moves again.
		GameObject go = Obj ("fireball", -7.5f, 0);
		go.AddComponent<Renderer> ();
		fireball f = go.AddComponent<fireball> ();
		f.box = go;
		f.start = 1;
		f.frequency = 3;
		f.setspeed = 2;
		Run (62);
		Assert.True (go.renderer.enabled);
		Assert.Equal (2f, f.speed.z);
		Run (30);
		Assert.False (go.renderer.enabled);
		Assert.Equal (0f, f.speed.z);
		Assert.True (go.transform.position.x > -8);
		Run (160);
		Assert.Equal (2f, f.speed.z);
		// A collider2 hit puts it back at (-7.5, 0) and stops it.
		Hit (f, "collider2");
		Near (-7.5f, 0, go.transform.position);
		Assert.Equal (0f, f.speed.z);
	}

	[Fact]
	public void J32_ProjectileSeenByCam ()
	{
		// orthographicSize 50 gives this camera ten times the view of the default 5, so the
		// projectile stays in sight.
		Camera cam = With<Camera> ("cam");
		cam.orthographicSize = 50;
		GameObject go = Obj ("projectile");
		go.AddComponent<Renderer> ();
		go.AddComponent<projectile> ().box = go;
		Run (60);
		Assert.Equal (6f, go.transform.position.x, 3);
		go.renderer.enabled = false;
		Run (60);
		Assert.Equal (6f, go.transform.position.x, 3);
		// While the renderer is off, the stub's isVisible is false, and x stays at 6 over those 60
		// frames; once it is back on, the projectile moves left and down each frame.
		go.renderer.enabled = true;
		Run (125);
		float x = go.transform.position.x, y = go.transform.position.y;
		Run ();
		Assert.True (go.transform.position.x < x && go.transform.position.y < y);
	}
}
