/*
 * Reads two on-screen touch pads each frame to drive the player. Swipes on pad2 set movingback and
 * movingforward, start rolls and request jumps, while pad charges and releases sword slices.
 * Update first syncs grounded from Ojump on playa3, the weapon trail and swordrolling. It then
 * returns to the run when grounded and not rolling, and only after that performs a jump an up
 * swipe requested on an earlier frame. Swipe state lives in fields that are reset when a pad2
 * touch ends or is canceled, and activatehigh from a held up swipe changes what an airborne pad
 * release plays.
 */
using UnityEngine;

public class touchanimate : MonoBehaviour 
{
	public bool didslash = false;
	
	public Transform swordarm1;
	public Transform swordarm2;
	public Transform swordarm3;
	public Transform sword1;
	public Transform sword2;
	public Transform sword3;
	public bool timeon;
	/// <summary>
	/// calcback and calcfor allow a left or right swipe to register. Their field default is false
	/// and Start leaves them alone. A pad2 touch ending or being canceled sets both true, and each
	/// registered swipe clears the other flag.
	/// </summary>
	public bool calcback;
	public bool calcfor;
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
	/// <summary>
	/// fingerId of the touch that began on pad2, or -1; it lets that finger's Ended or Canceled
	/// phase reset the swipe state even off the pad.
	/// </summary>
	public int pad2finger = -1;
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
	/// <summary>
	/// Set once an up swipe has stayed past the threshold for more than 0.25 seconds and cleared
	/// when that touch ends; it picks the airborne follow-up of a pad drag release.
	/// </summary>
	public bool activatehigh = false;
	public bool endit = false;
	
	public bool swordrolling;
	
	/// <summary>
	/// Vertical swipe threshold in pixels: 35 after a pad2 touch ends and 45 once a horizontal
	/// swipe registers. Its field default is 0, and Start leaves it alone.
	/// </summary>
	public float calcvertamount;
	void Start() 
	{
	
		
		pad = GameObject.Find("pad").guiTexture;
		pad2 = GameObject.Find("pad2").guiTexture;
		x1 = 0f;
		
		gs = 2f;
		
		calchorizontal = true;
		calcvertical = true;
			
		isatk = false;
		isjump = false;
		isroll = false;
		particleon = 0f;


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
		if(!animation.IsPlaying("newslice2") && !animation.IsPlaying("overheadswing2")) {
			reffswordscript.Emit = false;
		}
		if(!animation.IsPlaying("newroll")) {
			swordrolling = false;
		}
		if(animation.IsPlaying("newroll")) {
			swordrolling = true;
		}
		// Running this before the touch loop lets a roll or jump started below override the run in
		// the same frame. After that, rolling (set by a down swipe, cleared by an up swipe) or the
		// fresh grounded value keeps it.
		if(grounded && !rolling) 
		{	
	
			animation.Stop("overheadswing");
			animation.Stop("overheadswing2");
			animation.Stop("overheadswing3");
			animation.Play("newrun");
			animation.Stop("jump");
		}
		
		// Jumps are deferred. An up swipe on frame 1 sets isjump, and frame 2, if grounded, calls
		// dojump and sets doingjump. From frame 3 on the same touch cannot request again until
		// Ended clears doingjump.
		if(isjump && grounded == true)
		{
			
			doingjump = true;
			reffojump.dojump();
			isjump = false;
			
		}
		if(ishighjump)
		{
			doinghighjump = true;
		}
		for (int i = 0; i < Input.touchCount; i++)
    	{
        	Touch touch = Input.touches[i]; 
			// pad2 reads swipes as movement: distances are taken from where the touch began on the
			// pad. A finger that slides off still ends the swipe when it lifts.
			if(pad2.HitTest(touch.position) || (touch.fingerId == pad2finger && (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)))
			{
				//retrieve the start pos of the swipe
				switch(touch.phase)
				{
					
					case TouchPhase.Began:
					{
						pad2startPos = touch.position;
						pad2finger = touch.fingerId;
			
					break;
					}
					
					//if the touch has begun to move around
					case TouchPhase.Moved:
					// Moved and Stationary share this case, so a finger held still past a
					// threshold re-triggers that swipe's branch every frame.
					case TouchPhase.Stationary:
					{
						pad2pos1 = touch.position;
			
						
						// Each axis is measured only while its flag is set. A vertical swipe stops
						// horizontal measuring, so the last horizontal distance and sign stay
						// until the touch ends.
						if(calcvertical == true) {
							swipeDistVertical = (new Vector3(0, touch.position.y, 0)-new Vector3(0, pad2startPos.y, 0)).magnitude;
						
							changey = Mathf.Sign(touch.position.y - pad2startPos.y);
						
						}
						if(calchorizontal == true) {
							swipeDistHorizontal = (new Vector3(0, touch.position.x, 0)-new Vector3(0, pad2startPos.x, 0)).magnitude;
						
							changex = Mathf.Sign(touch.position.x - pad2startPos.x);
						
						}
						
						//see the swipe happen in a direction
						if(swipeDistHorizontal > 35 && changex < 0 && calcback == true) // left :) 
						{
							// After a left swipe calcfor is false, so sliding back right of the
							// start clears calcback and movingback, and neither direction can
							// register until the touch ends. The right-swipe branches mirror this.
							calcfor = false;
							calcvertamount = 45f;
							movingback = true;
							movingforward = false;
							calcvertical = false;
						}
						if(changex > 0 && calcfor == false) 
						{
							calcback = false;
							movingback = false;
						}
						// The horizontal checks run before the vertical ones in the same frame. A
						// first move from (100, 100) to (140, 140) registers right and raises the
						// threshold to 45, so the 40-pixel rise does not also jump. At (140, 150)
						// it does, and the up branch clears movingforward.
						if(swipeDistHorizontal > 35 && changex > 0 && calcfor == true) // right :) 
						{
							calcback = false;
							calcvertamount = 45f;
							movingforward = true;
							movingback = false;
							calcvertical = false;
						}
						if(changex < 0 && calcback == false)
						{
							calcfor = false;
							movingforward = false;
						}
						
						// Runs on every frame the finger stays more than calcvertamount below its
						// start, so rolling stays set and newroll is played again on each such
						// frame.
						if(swipeDistVertical > calcvertamount && changey < 0) //down :)
						{
							calchorizontal = false;
							movingforward = false;
							movingback = false;
							if(grounded == true)
							{
								rolling = true;
								animation.Stop("newrun");
								animation.Play("newroll");
								animation.CrossFadeQueued("newrun");
							}
							if(grounded == false) 
							{
								rolling = true;
								animation.Stop("newrun");
								animation.Stop("jump");
								animation.Play("newroll");
								animation.CrossFadeQueued("newrun");
							}
							
						}
						if(swipeDistVertical > calcvertamount && changey > 0) //up :)
						{
							calchorizontal = false;
							movingforward = false;
							movingback = false;
							animation.Stop("newroll");
							animation.Stop("newrun");
							animation.Blend("jump");
							grounded = false;
							
							if(doingjump == false) 
							{
								isjump = true;
							}	
							// x1 grows only on frames the finger stays above the threshold; at 60
							// fps about 16 such frames push it past 0.25 and set activatehigh.
							x1 += Time.deltaTime;
							
							if(x1 > 0.25)
							{
								activatehigh = true;
							}
							rolling = false;
						}
						// Resetting here makes the vertical distance be measured again next frame.
						// Once calcvertical is false it stays 0, so no vertical swipe fires for
						// the rest of the touch.
						swipeDistVertical = 0f;
						changey = 0f;
						break;
					}
					
					//it has ended!
					case TouchPhase.Canceled:
					case TouchPhase.Ended:
					{
						// Ending or canceling restores every swipe flag, the 35-pixel threshold,
						// and the jump and high-jump state.
						calcback = true;
						calcfor = true;
						calcvertamount = 35f;
						swipeDistHorizontal = 0f;
						changex = 0f;
						calcvertical = true;
						calchorizontal = true;
						activatehigh = false;
						doinghighjump = false;
						doingjump = false;
						x1 = 0f;
						movingback = false;
						movingforward = false;
						pad2finger = -1;
						break;
					}
				
				
				}
			}
			
		
         	// The slice pad handles each touch apart from pad2, so one finger can swipe while
         	// another charges or releases a slice.
         	if(pad.HitTest(Input.GetTouch(i).position))
        	{
				
				released = false;
				// A new press clears the drag release and marks where the drag is measured from.
				if(Input.GetTouch(i).phase == TouchPhase.Began)
				{
					endit = false;
					startPos = touch.position;
				}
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
					// Both distances are measured from where the touch began on the pad.
			
					float dragVertical;
					float dragHorizontal;
						
					// These are absolute single-axis differences: from (50, 50) to (85, 60) gives
					// 35 horizontal and 10 vertical, enough to release early.
					dragVertical = (new Vector3(0, touch.position.y, 0)-new Vector3(0, startPos.y, 0)).magnitude;
					dragHorizontal = (new Vector3(0, touch.position.x, 0)-new Vector3(0, startPos.x, 0)).magnitude;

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
							// activatehigh comes from an up swipe held on pad2. Holding that swipe
							// while dragging here in the air therefore plays newroll with
							// newslice2 instead of overheadswing3.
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
