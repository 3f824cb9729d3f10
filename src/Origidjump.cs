/*
 * Keyboard jump control: holding O times the hold in x1, and releasing O calls dojump on the Ojump
 * of player, then clears x1, jumpForce and boost. Holding S with O also grows boost toward 1.
 * Trigger entry with an object named "nn" loads the main menu and stores 2 under "unlocked"; entry
 * with "level" restores gravity scale gs and marks the body grounded.
 */
using UnityEngine;
using System.Collections;

public class Origidjump : MonoBehaviour {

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
	public Ojump accessOjump;
	public Component player1;
	public Animation run;
	public Animation slice;
	public float boost;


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
			PlayerPrefs.SetInt("unlocked", 2);
			}
				
		if (other.gameObject.name == "level"){ 
			rigidbody2D.gravityScale = gs;
				grounded = true;}
					}
	
	
		/// <summary>
		/// Sets the Animator bool for one frame, then clears it. It reaches the reset only when run
		/// through StartCoroutine, and animator must already be set by Start.
		/// </summary>
		public IEnumerator PlayOneShot(string paramName)
		{
			animator.SetBool(paramName, true);
			yield return null; // 1 frame should be enough for a loop
			animator.SetBool(paramName, false);
		}
	// Update is called once per frame

	void Update () {
		Ojump accessOjump = player.GetComponent<Ojump> ();
		if (Input.GetKey (KeyCode.O)) {
			// boost is checked before adding, so it can end up to one frame's deltaTime above 1.
			if (Input.GetKey (KeyCode.S) && boost < 1.0f) {
				boost += Time.deltaTime;
			}
			deltatime = Time.deltaTime * 100;
			rigidbody2D.gravityScale = gs;
			x1 += Time.deltaTime;
		}
		if (Input.GetKeyUp (KeyCode.O)) {
			accessOjump.dojump ();
			x1 = 0;
			jumpForce = jf;
			boost = 0;
		}
	}
	}
