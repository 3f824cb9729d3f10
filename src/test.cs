/*
 * Drives the player's legacy animations from the keyboard: S rolls, J charges and releases a sword
 * slice, and W jumps and times how long it is held. Start puts the slice and block clips on higher
 * layers that mix only into arm, sword and shield bones, so they play over the running clip. Each
 * Update reads grounded from Ojump and isfast and isslow from Otime on player, and turns the
 * MeleeWeaponTrail off between release swings. It then handles keys and ends by returning to the
 * run whenever grounded and not rolling.
 */
using UnityEngine;

public class test : MonoBehaviour 
{
	
	
	public Transform swordarm1;
	public Transform swordarm2;
	public Transform swordarm3;
	public Transform sword1;
	public Transform sword2;
	public Transform sword3;
	
	public Transform shield1;
	public Transform shield2;
	public Transform shieldarm1;
	public Transform shieldarm2;
	public Transform shieldarm3;

	public GameObject player;
	public GameObject swordscript;
	public Ojump accessOjump;
	
	public Otime accessOtime;
	
	public float boost;
	public float x1;
	public float deltatime;
	public bool grounded;
	public bool isfast;
	public bool isslow;
	
	public float swordcount;
	
	private MeleeWeaponTrail accesstrail;

	private Animation n1;
	
	public bool rolldown;
	public bool rolling;
	public bool didslash;
	public bool slicing;
	public bool didhighjump;
	public bool activatehigh = false;
	public bool swordrolling;
	
	public float slicestr;

	void Start() 
	{
		
		// Limiting each clip to the listed transforms lets newslice, newslice2 and block move only
		// the arms, sword and shield while newrun keeps playing on the other bones.
		animation["newslice"].layer = 5;
		animation["newslice"].AddMixingTransform(swordarm1);
		animation["newslice"].AddMixingTransform(swordarm2);
		animation["newslice"].AddMixingTransform(swordarm3);
		
		
		animation["newslice"].weight = 1f;
		animation["newslice"].speed = 2f;
	

		animation["newslice2"].layer = 4;
		animation["newslice2"].AddMixingTransform(swordarm1);
		animation["newslice2"].AddMixingTransform(swordarm2);
		animation["newslice2"].AddMixingTransform(swordarm3);
		animation["newslice2"].AddMixingTransform(sword1);
		animation["newslice2"].AddMixingTransform(sword2);
		animation["newslice2"].AddMixingTransform(sword3);


		animation["newslice2"].weight = 1f;
		animation["newslice2"].speed = 3f;
		
		animation["block"].layer = 6;
		animation["block"].AddMixingTransform(swordarm1);
		animation["block"].AddMixingTransform(swordarm2);
		animation["block"].AddMixingTransform(swordarm3);
		animation["block"].AddMixingTransform(shieldarm1);
		animation["block"].AddMixingTransform(shieldarm2);
		animation["block"].AddMixingTransform(shieldarm3);
		
		
		animation["block"].weight = 1f;
		
		animation.Play("newrun");
		
		
		
		
		
	}
	void Update() 
	{
		Ojump reffojump = player.GetComponent<Ojump>();
		Otime reffotime = player.GetComponent<Otime>();
		MeleeWeaponTrail reffswordscript = swordscript.GetComponent<MeleeWeaponTrail>();
		grounded = reffojump.grounded;
		
		isfast = reffotime.isfast;
		isslow = reffotime.isslow;

		// The trail emits only while newslice2 or overheadswing2 plays: the J release turns it on,
		// and this check turns it off once both clips stop.
		if(!animation.IsPlaying("newslice2") && !animation.IsPlaying("overheadswing2")) {
			reffswordscript.Emit = false;
		}
		if(!animation.IsPlaying("newroll")) {
			swordrolling = false;
		}
		if(animation.IsPlaying("newroll")) {
			swordrolling = true;
		}
		
		// A roll from the ground or the air sets rolling, and only a grounded W press clears it.
		// Until then the run-restore block at the end is skipped. CrossFadeQueued brings newrun
		// back after newroll finishes.
		if(Input.GetKeyDown(KeyCode.S) && grounded)
		{
			rolling = true;
			animation.Stop("newrun");
			animation.Play("newroll");
			animation.CrossFadeQueued("newrun");
		}

		if(Input.GetKeyDown(KeyCode.S) && grounded == false)
		{
			rolldown = true;
			rolling = true;
			animation.Stop("newrun");
			animation.Stop("jump");
			animation.Play("newroll");
			animation.CrossFadeQueued("newrun");
			
		}
		if(Input.GetKeyDown(KeyCode.J)) 
		{
			slicestr = 0f;
		}
		if(Input.GetKey(KeyCode.J))
		{
			// The cap is checked before adding, so slicestr can end slightly above 3: at 2.99 with
			// a 0.02 second frame it reaches 3.01.
			if(slicestr < 3f) {
				slicestr += Time.deltaTime;
			}
			// Held J calls Play on newslice every frame; in the air overheadswing also plays at
			// triple speed.
			animation["newslice"].weight = 1f;
			animation.Play("newslice");
			if(grounded == false) 
			{
				slicing = true;
				animation.Stop("newrun");
 				animation["overheadswing"].speed = 3;
				animation.Play("overheadswing");
			
			}
			
		}
		if(Input.GetKeyUp(KeyCode.J))
		{
			reffswordscript.Emit = true;
			animation.Stop("newslice");
			animation["newslice2"].weight = 1f;
			animation.Blend("newslice2");
			didslash = true;
			// Airborne releases play overheadswing2 at speed 3 whatever value activatehigh has,
			// and they clear the slicing flag set while J was held.
			if(grounded == false) 
			{
				reffswordscript.Emit = true;
				animation.Stop("newrun");
				animation.Stop("overheadswing");
				if(activatehigh == true) 
				{
 					animation["overheadswing2"].speed = 3;
					animation.Play("overheadswing2");
				
				}
				if(activatehigh == false) 
				{

 					animation["overheadswing2"].speed = 3;
					animation.Play("overheadswing2");
				
				}
				slicing = false;
			}
		}
		
		
		if(Input.GetKeyDown(KeyCode.W) && grounded)
		{
			animation.Stop("newroll");
			animation.Stop("newrun");
			animation.Blend("jump");
			// Clearing this local copy keeps the run-restore block at the end of this Update from
			// replacing the jump this frame; the next Update reads grounded from Ojump again.
			grounded = false;
		
			reffojump.dojump();
			rolling = false;
			animation.CrossFadeQueued("newrun");
		}
		if(Input.GetKey(KeyCode.W))
		{
			// x1 counts the seconds W is held; past 0.25 it sets activatehigh, and releasing W
			// resets x1, activatehigh and didhighjump.
			x1 += Time.deltaTime;
			
				if(x1 > 0.25)
				{
					
					activatehigh = true;
						
				}
				
			
		}
		if(Input.GetKeyUp(KeyCode.W))
		{
			activatehigh = false;
			didhighjump = false;
			x1 = 0f;
		}
		
		if(grounded && !rolling) 
		{
			animation.Stop("overheadswing");
			animation.Stop("overheadswing2");
			animation.Stop("overheadswing3");
			animation.Play("newrun");
			animation.Stop("jump");
		}
	}
}
