/*
 * Turns touches on the timepad GUI texture into a charge-and-release sword slice. Start finds the
 * three pad textures and layers the slice clips over the arm and sword bones. Each Update reads
 * grounded from Ojump on playa3 and keeps the weapon trail and swordrolling in step with the
 * playing clips. It then walks every touch over timepad: a resting touch charges the slice, and
 * lifting it or dragging it more than 30 pixels releases it, once per touch.
 */
using UnityEngine;

public class timeburster : MonoBehaviour 
{
	public bool didslash = false;
	
	public Transform swordarm1;
	public Transform swordarm2;
	public Transform swordarm3;
	public Transform sword1;
	public Transform sword2;
	public Transform sword3;
	/// <summary>
	/// Each release clears timeon; this class never sets it true.
	/// </summary>
	public bool timeon;
	/// <summary>
	/// True after an airborne lift-off release; cleared on the next frame any touch is over
	/// timepad.
	/// </summary>
	public bool released;
	public float x1;
	public float x2;
	
	public float speed = 6.0F;
	public float jumpSpeed = 8.0F;
	public float gravity = 30.0F;
	private Vector3 moveDirection = Vector3.zero;
	
	public float hp;
	public float forwardinput;
	public float backinput;
	private GUITexture up;
	private GUITexture down;
	public float upinput;
	
	public bool grounded = false;
	public float jumpForce; //jump force the player can achieve
	public float swipeup;
	public float jf;
	private BoxCollider2D b;
	public GameObject player;
		
	public swiper reff3;
	public float gs;
	
	public float deltatime;
	
	public float xxx;
	
	
	public Vector2 startPos;
	public Vector2 pos1;
	public Vector2 pad2startPos;
	public Vector2 pad2pos1;
	public float changey;
	public bool isjump;
	public float changex;
	public float swipeDistVertical;
	public float swipeDistHorizontal;
	public bool isatk;
	public bool calchorizontal;
	public bool calcvertical;
	public bool isroll;
	public float particleon;
	protected Animator animator;
	public jump accessjump;
	public Component player1;
	
	public Animation run;
	public Animation slice;
	
	private GUITexture pad;
	private GUITexture pad2;
	private GUITexture timepad;
	public Transform upper;
	public Transform upper1;
	public Transform upper2;
	public Transform downer;
	public Transform downer1;
	public Transform downer2;
	public Transform downer3;
	public Transform downer4;
	
	public bool movingback = false;
	public bool movingforward = false;
	public GameObject playa3;
	public GameObject swordscript;
	
	public bool rolling = false;
	public bool doingjump;
	public float highjump;
	public bool ishighjump = false;
	public bool doinghighjump = false;
	public bool activatehigh = false;
	public bool endit = false;
	
	public bool swordrolling;
	
	void Start() 
	{	
		
		// GameObject.Find returns null for a missing name, so Start throws if pad, pad2 or timepad
		// is absent; only timepad is hit-tested below.
		pad = GameObject.Find("pad").guiTexture;
		pad2 = GameObject.Find("pad2").guiTexture;
		timepad = GameObject.Find("timepad").guiTexture;
		
		
		x1 = 0f;
		
		gs = 2f;
		
		calchorizontal = true;
		calcvertical = true;
			
		isatk = false;
		isjump = false;
		isroll = false;
		particleon = 0f;


		// newslice on layer 5 moves only the three arm bones at double speed, and newslice2 on
		// layer 4 adds the sword bones at triple speed, so both play over newrun.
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
		
	}
	
	void Update() 
	{
		Ojump reffojump = playa3.GetComponent<Ojump>();
		MeleeWeaponTrail reffswordscript = swordscript.GetComponent<MeleeWeaponTrail>();
		grounded = reffojump.grounded;
	
		// The trail stays on only while newslice2 or overheadswing2 plays. An airborne drag
		// release without activatehigh stops newslice2 and plays overheadswing3, so its trail goes
		// off on the next frame.
		if(!animation.IsPlaying("newslice2") && !animation.IsPlaying("overheadswing2")) {
			reffswordscript.Emit = false;
		}
		if(!animation.IsPlaying("newroll")) {
			swordrolling = false;
		}
		if(animation.IsPlaying("newroll")) {
			swordrolling = true;
		}
		
		// doinghighjump latches once ishighjump is set; nothing in this class clears it.
		if(ishighjump)
		{
			doinghighjump = true;
		}
		
		for (int i = 0; i < Input.touchCount; i++)
    	{
        	Touch touch = Input.touches[i]; 
         	// Each touch over timepad is handled on its own. Two fingers on the pad run these
         	// branches twice in one frame, and a touch that slides off the pad is ignored,
         	// including its lift-off.
         	if(timepad.HitTest(Input.GetTouch(i).position))
        	{
				released = false;
				// A new press clears the drag release and marks where the drag is measured from.
				if(Input.GetTouch(i).phase == TouchPhase.Began)
				{
					endit = false;
					startPos = touch.position;
				}
				// Stationary fires on each frame the finger rests, so charging repeats. On the
				// ground it clears didslash and blends newslice; in the air it plays overheadswing
				// again at triple speed.
				if(Input.GetTouch(i).phase == TouchPhase.Stationary)
				{
					if(grounded == true)
					{
						didslash = false;
						animation.Blend("newslice");
					}
					if(grounded == false) 
					{
						animation.Stop("newrun");
		 				animation["overheadswing"].speed = 3;
						animation.Play("overheadswing");
					}
					isatk = true;
					
				}
				// A press held and then lifted releases here. A press dragged 40 pixels and then
				// lifted has already released during the drag, so it skips this branch. In the air
				// newslice2 is stopped so overheadswing2 plays alone, and released is set.
				if(Input.GetTouch(i).phase == TouchPhase.Ended && endit == false)
				{
					timeon = false;
					reffswordscript.Emit = true;
					animation.Stop("newslice");
					animation["newslice2"].weight = 1f;
					animation.Blend("newslice2");
					if(grounded == false) 
					{
						released = true;
						reffswordscript.Emit = true;
						animation.Stop("newslice2");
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
					}
					didslash = true;
					isatk = false;
					
				}
				
				
				if(Input.GetTouch(i).phase == TouchPhase.Moved)
				{
					// The distances are measured from where the touch began on the pad.
			
					float dragVertical;
					float dragHorizontal;
						
					// Each magnitude is the absolute difference on one axis: from (100, 100) to
					// (120, 135) gives 35 vertical and 20 horizontal, so the vertical drag alone
					// passes the test.
					dragVertical = (new Vector3(0, touch.position.y, 0)-new Vector3(0, startPos.y, 0)).magnitude;
					dragHorizontal = (new Vector3(0, touch.position.x, 0)-new Vector3(0, startPos.x, 0)).magnitude;

					// A drag past 30 pixels on either axis releases the swing early and sets
					// endit, so neither the rest of the drag nor the later Ended phase releases it
					// a second time.
					if((dragVertical > 30 || dragHorizontal > 30) && endit == false) {
						endit = true;
						timeon = false;
						reffswordscript.Emit = true;
						animation.Stop("newslice");
						animation["newslice2"].weight = 1f;
						animation.Blend("newslice2");
						if(grounded == false) 
						{
							animation.Stop("newslice2");
							reffswordscript.Emit = true;
							animation.Stop("newrun");
							animation.Stop("overheadswing");
							// In the air, activatehigh picks the follow-up: either newroll with
							// newslice2 blended over it, or overheadswing3 at triple speed; both
							// queue newrun afterwards.
							if(activatehigh == true) 
							{
								animation.Play("newroll");
								animation.Blend("newslice2");
								animation.CrossFadeQueued("newrun");
							}
							if(activatehigh == false) 
							{
			 					animation["overheadswing3"].speed = 3;
								animation.Play("overheadswing3");
								animation.CrossFadeQueued("newrun");
							
							}
						}
						didslash = true;
						isatk = false;
					}
				}
	
			}
			
		}
	}

}
