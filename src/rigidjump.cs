/*
 * Turns swipes on the "pad" GUI texture into player actions. A left swipe over 50 pixels marks an
 * attack, a downward swipe over 25 plays the "newroll" Animator pulse, and an upward swipe over 30
 * charges a jump by adding each frame's time to x1. On release, an attack fires "newslice2", a
 * charged jump calls dojump on the jump of player, and all swipe state resets. Trigger entry with
 * "nn" loads the main menu and stores 2 under "unlocked"; "level" restores gravity gs and sets
 * grounded.
 */
using UnityEngine;
using System.Collections;

public class rigidjump : MonoBehaviour {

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
	

	// Use this for initialization
	void Start () {
			pad = GameObject.Find ("pad").guiTexture;
		jf = 700.0f;
		jumpForce = jf;
		x1 = 0.0f;
		gs = 2;
		rigidbody2D.gravityScale = gs;
		calchorizontal = true;
		calcvertical = true;
		isatk = false;
		isjump = false;
		isroll = false;
		particleon = 0;
		
		animator = player1.GetComponent<Animator>();
	}
		void OnTriggerEnter2D (Collider2D other)
		
			{
			if (other.gameObject.name == "nn"){
			Application.LoadLevel("Main Menu");
			PlayerPrefs.SetInt("unlocked", 2);}
			
	if (other.gameObject.name == "level"){ 
			rigidbody2D.gravityScale = gs;
			grounded = true;}
		}
	
		/// <summary>
		/// One-frame Animator pulse: the bool is true for a single frame and is cleared when the
		/// coroutine resumes, which is why callers start it with StartCoroutine.
		/// </summary>
		public IEnumerator PlayOneShot(string paramName)
		{
			animator.SetBool(paramName, true);
			yield return null; // 1 frame should be enough for a loop
			animator.SetBool(paramName, false);
		}
	// Update is called once per frame

	void Update () {
		jump accessjump = player.GetComponent<jump> ();
				for (int i = 0; i < Input.touchCount; ++i) {
					Touch t = Input.touches[i];
					// A finger that began on pad and slides off still ends the swipe when it lifts.
					if(pad.HitTest( t.position) || (t.fingerId == padfinger && (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled)))
					{
						switch(t.phase)
						{
							//  Get initial finger position
						case TouchPhase.Began:
							startPos = t.position;
							padfinger = t.fingerId;
							break;
						case TouchPhase.Stationary:
							
						case TouchPhase.Moved:
							pos1 = t.position;
							if (calcvertical){
								// The distance is the absolute y change: start 100 and now 70 give
								// 30 with sign -1, past the roll threshold of 25 but not the jump
								// threshold.
								swipeDistVertical = (new Vector3(0, t.position.y, 0) - new Vector3(0, startPos.y, 0)).magnitude;
								changey = Mathf.Sign(t.position.y - startPos.y);
							}
							if (calchorizontal){
								swipeDistHorizontal = (new Vector3(0, t.position.x, 0) - new Vector3(0, startPos.x, 0)).magnitude;
								changex = Mathf.Sign(t.position.x - startPos.x);
							}
							if (swipeDistHorizontal > 50.0f && changex < 0){
								isatk = true;
								isjump = false;
								isroll = false;
								calcvertical = false;
							}
							if (swipeDistVertical > 25.0f && changey < 0){
								particleon = 1f;
								calchorizontal = false;
								isroll = true;
								isjump = false;
								isatk = false;
								// This block runs on every Moved or Stationary frame past the
								// threshold, so the pulse restarts on each of those frames.
								StartCoroutine(PlayOneShot("newroll"));
							}
							if (swipeDistVertical > 30.0f && changey > 0){
								particleon = 1f;
								calchorizontal = false;
								deltatime = Time.deltaTime * 100;
								rigidbody2D.gravityScale = gs;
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
								StartCoroutine(PlayOneShot("newslice2"));
								swipeDistHorizontal = 0;
								changex = 0;
								isatk = false;
								
							}
							if (isjump){
								// dojump sizes the force from the x1 it copied in its own last
								// Update, not from this field, so the clearing that follows only
								// affects later frames.
								accessjump.dojump();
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
							padfinger = -1;
							break;
						}
					}
				}
		}	
}
