/*
 * Reads swipes on the "pad" GUI texture and plays legacy Animation clips for them. A left swipe
 * over 50 pixels blends a slice on the upper-body layer, a downward swipe over 35 plays a roll and
 * queues the run, and an upward swipe over 30 times its hold in x1. Start gives the slice clips
 * their layers and mixing bones and starts the run loop. Lifting the finger ends the swipe and
 * resets all swipe state.
 */
using UnityEngine;
using System.Collections;


public class itest : MonoBehaviour {
	public float x1;
	public float x2;
	public float hp;
	public float speed = 6.0F; 
	public float jumpSpeed = 8.0F; 
	public float gravity = 30.0F; 
	public float forwardinput;
	public float backinput;
	private GUITexture up;
	private GUITexture down;
	public float upinput;
	public bool grounded;
	public float jumpForce;
	public float swipeup;
	public float jf;
	private BoxCollider2D b;
	public GameObject player;
	public swiper reff3;
	public float gs;
	public float deltatime;
	public float xxx;
	public Vector2 startPos;
	public int padfinger = -1;
	public Vector2 pos1;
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
	private GUITexture pad;
	protected Animator animator;
	private Vector3 moveDirection = Vector3.zero;
	public jump accessjump;
	public Component player1;
	public Animation run;
	public Animation slice;
	public Transform upper;
	public Transform upper1;
	public Transform upper2;
	public Transform downer;
	public Transform downer1;
	public Transform downer2;
	public Transform downer3;
	public Transform downer4;

	// Use this for initialization
	void Start () {
		pad = GameObject.Find ("pad").guiTexture;
		x1 = 0.0f;
		gs = 2;
		calchorizontal = true;
		calcvertical = true;
		isatk = false;
		isjump = false;
		isroll = false;
		particleon = 0;
		// Mixing transforms limit newslice to the upper, upper1 and upper2 bones on layer 5, so it
		// blends over the running legs; newslice2 does the same for the downer bones on layer 4 at
		// triple speed.
		animation ["newslice"].layer = 5;
		animation ["newslice"].AddMixingTransform (upper);
        
		animation ["newslice"].AddMixingTransform (upper1);
		animation ["newslice"].AddMixingTransform (upper2);
		animation ["newslice"].weight = 1.0f;

		animation ["newslice2"].layer = 4;
		animation ["newslice2"].AddMixingTransform (downer);
		animation ["newslice2"].AddMixingTransform (downer1);
		animation ["newslice2"].AddMixingTransform (downer2);
		animation ["newslice2"].AddMixingTransform (downer3);
		animation["newslice2"].AddMixingTransform(downer4);
		animation ["newslice2"].weight = 1.0f;
		animation ["newslice2"].speed = 3;
		animation ["newrun"].speed = 0.5f;
		animation.Play ("newrun");

	}
	
	public IEnumerator PlayOneShot(string paramName)
	{
		animator.SetBool(paramName, true);
		yield return null; // 1 frame should be enough for a loop
		animator.SetBool(paramName, false);
	}
	// Update is called once per frame
	void Update () {
		
			
		for (int i = 0; i < Input.touchCount; ++i) {
			Touch t = Input.touches[i];
			// Only touches currently over pad are handled. A finger that slides off stops updating
			// the swipe, but its release or cancel still ends it.
			if(pad.HitTest( t.position) || (t.fingerId == padfinger && (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled)))
			{
				switch(t.phase)
				{
					//  Get initial finger position
				case TouchPhase.Began:
					startPos = t.position;
					// A second finger that begins on pad overwrites startPos and padfinger, so
					// fingers share one swipe state.
					padfinger = t.fingerId;
					break;
				// Stationary falls through to Moved, so a held finger keeps the distances and jump
				// timing current.
				case TouchPhase.Stationary:
					
				case TouchPhase.Moved:
					pos1 = t.position;
					if (calcvertical){
					// Only the y difference counts: start y 100 and now 140 give distance 40 and
					// sign +1, past the jump threshold of 30.
					swipeDistVertical = (new Vector3(0, t.position.y, 0) - new Vector3(0, startPos.y, 0)).magnitude;
						changey = Mathf.Sign(t.position.y - startPos.y);
					}
					if (calchorizontal){
					swipeDistHorizontal = (new Vector3(0, t.position.x, 0) - new Vector3(0, startPos.x, 0)).magnitude;
						changex = Mathf.Sign(t.position.x - startPos.x);
					}
					// The checks run in this order each frame, so when more than one threshold
					// passes, the later block's flags win.
					if (swipeDistHorizontal > 50.0f && changex < 0){
						isatk = true;
						isjump = false;
						isroll = false;
						calcvertical = false;
						animation.Blend("newslice");
						}
					if (swipeDistVertical > 35.0f && changey < 0){
						particleon = 1f;
						calchorizontal = false;
						isroll = true;
						isjump = false;
						isatk = false;
						animation.Stop("newrun");
						animation.Play("newroll");
						animation.CrossFadeQueued("newrun");
					}
					if (swipeDistVertical > 30.0f && changey > 0){
						particleon = 1f;
						calchorizontal = false;
						deltatime = Time.deltaTime * 100;
						x1 += Time.deltaTime;
						isjump = true;
						isatk = false;
						isroll = false;
					}
					break;
				case TouchPhase.Canceled:
				case TouchPhase.Ended:
					
					if (isroll){
						isroll = false;
					}
					if (isatk){
						// Release swaps the upper-layer newslice for newslice2 on the leg layer.
						animation.Stop("newslice");
            animation.Blend("newslice2");
						swipeDistHorizontal = 0;
						changex = 0;
						isatk = false;
						
					}
					if (isjump){
						x1 = 0;
						jumpForce = jf;
						isjump = false;
					}
					swipeDistVertical = 0;
					swipeDistHorizontal = 0;
					changex = 0;
					changey = 0;
					calcvertical = true;
					calchorizontal = true;
						particleon = 0;
					// -1 means no finger owns the swipe, so only a touch over pad can start the
					// next one.
					padfinger = -1;
					break;
				}
			}
		}
		
	}
}
