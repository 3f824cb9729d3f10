/*
 * Adds upward force to a 2D rigidbody from an input value x1, read each frame from the
 * touchanimate or the test on skele, chosen by the mobileornot flag on empty. While x1 exceeds
 * 0.25, the body gets a per-frame lift of highforce at gravity scale 1.7, and landing triggers
 * restore highforce to 15. dojump, called by Origidjump, launches the jump itself at gravity scale
 * 4.
 */
using UnityEngine;

public class Ojump : MonoBehaviour {

	public float jumpForce;
	public GameObject player;
	public float jf;
	public float x1;
	public float boost;
	public float forwardForce;
	private touchanimate accesstouchanimate;
	private test accesstest;
	public GameObject skele;
	public bool grounded;
	public bool touching;
	public float highforce;
	public GameObject empty;
	public bool ismobile;
	private mini accessmini;
	// Use this for initialization
	void Start () {
		jf = 700.0f;
		jumpForce = jf;
		forwardForce = 0;
	}
	
	// Update is called once per frame
	void Update () {
		mobileornot accessmobile = empty.GetComponent<mobileornot> ();
		ismobile = accessmobile.ismobile;
		accesstouchanimate = skele.GetComponent<touchanimate> ();
		accesstest = skele.GetComponent<test> ();
		if (ismobile) {
						x1 = accesstouchanimate.x1;
				}
		if (!ismobile) {
			x1 = accesstest.x1;
		}
		if (x1 > 0.25f) {
						rigidbody2D.gravityScale = 1.7f;
						// Only x1 between 0.25 and 0.6 wears the lift down: x1 = 0.3 takes
						// highforce from 15 to 14.7, then 14.4, each frame until a landing
						// trigger.
						if (x1 < 0.6) {
								highforce -= x1; 
						}
						rigidbody2D.AddForce (new Vector2 (0, highforce));
				}

	}
		void OnTriggerExit2D (Collider2D other)
			
			{
			
			}
		
		void OnTriggerEnter2D (Collider2D other)
			
		{
				if (other.gameObject.name == "level"){ 
				highforce = 15f;
		grounded = true;}
				if(other.gameObject.name == "block1" ||other.gameObject.name == "block2" || other.gameObject.name == "block3")
				{
				highforce = 15f;
				grounded = true;
				}
				if (other.gameObject.name == "asteroidbig"){
					grounded = true;
				}
			}
	public void dojump(){
			grounded = false;
						rigidbody2D.gravityScale = 4f; 
					jumpForce = jf;
					forwardForce = 30f;
					rigidbody2D.AddForce (new Vector2 (0, jumpForce));
				}
		}
