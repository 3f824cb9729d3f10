/*
 * Runs a timed projectile that the sword can strike, using tuning shared through the accessmediums
 * component on bigone. Each frame, Update takes slicestr from the test component on skele when
 * ismobile is false and copies the base forces and standardslicestr from accessmediums. It then
 * runs the same launch and reset timing as the other projectiles. A sword hit raises the shared
 * increment, pushes with a force scaled by slicestr and then zeroes that slicestr. Touching
 * collider2 sets the shared hitplayer flag.
 */
using UnityEngine;
using System.Collections;

public class mediums : MonoBehaviour {
	public Transform sword;
	public GameObject box;
	public bool incbool2;
	public float numhp;
	public bool hitplayer;
		public float x1;
		public float y1;
		public float z1;
	public bool didhit;
	public float velocityx;
	public float velocityy;

		public float clock;
		public float vis;
		public bool call_1;
		public bool call_2;
		public bool endgame;
	
	public bool touching;
		public bool enabled1;
		public GameObject gui;
		public GameObject fg;
	
	public GameObject bigone;
		public float frequency;
		public float start;
		public float secondstart;
		public float setspeedx;
		public float setspeedy;
		public float standardx;
	public float standardy;
	public float standardslicestr;
	public float slicestr;
	public GameObject skele;
	public bool ismobile;
	public GameObject empty;

	public float increment;
	public bool incbool;
	test accesstest;
	accessmediums accessbigone;
	
	public float newstrx;
	public float newstry;
	// Use this for initialization
	void Start () {
		accessbigone = bigone.GetComponent<accessmediums>();
		accessbigone.endgame = false;
				x1 = transform.position.x;
				y1 = transform.position.y;
				z1 = transform.position.z;
		call_1 = true;
		call_2 = true;
		renderer.enabled = false;
		// With start 3 and frequency 4, launches happen at 3, 7 and 11 seconds and resets at 6 and
		// 10, one second before each relaunch.
		secondstart = frequency+start-1;
	}
	
	// Update is called once per frame
	void Update () {
// accesstest is assigned only here, so the sword handler writes to the test component found on the
// latest Update.
accesstest = skele.GetComponent<test>();

		if (ismobile){
		}
		if (!ismobile){
		slicestr = accesstest.slicestr;
		}
		
		accessbigone = bigone.GetComponent<accessmediums>();

  standardx = accessbigone.standardx;
  standardy = accessbigone.standardy;
incbool2 = accessbigone.incbool2;
			standardslicestr = accessbigone.standardslicestr;

velocityx = rigidbody2D.velocity.x;
velocityy = rigidbody2D.velocity.y;
		 		 
			clock += Time.deltaTime;

			if (clock > start && call_1) {
			 		StartCoroutine(PlayOneShot());
			 		call_1 = false;
			 		}
					if (clock > secondstart && call_2) {
			 		StartCoroutine(Reinstate());
			 		call_2 = false;
			 		}
				
					if (renderer.isVisible)
					 	{
				 		vis = 1;
			 		}
					if (!renderer.isVisible && vis == 1)
					
					 {
						// Sleeping the body and turning off its collider before moving it home
						// keeps the parked projectile from triggering anything until the next
						// launch.
						renderer.enabled = false;
						
						rigidbody2D.Sleep();
						transform.collider2D.enabled = false;
					rigidbody2D.gravityScale = 0;		
					transform.position = new Vector3 (x1, y1, z1);
				rigidbody2D.velocity = new Vector2(0, 0);
				transform.rotation = Quaternion.identity;
						vis = 0;
						}

		 	// The base force gains the slice strength scaled by standardslicestr. For example,
		 	// base 150, standardslicestr 10 and slicestr 2 give 170.
		 	newstrx =standardx+standardslicestr*slicestr;
		   newstry =standardy+standardslicestr*slicestr;
	
	}
			
		public IEnumerator PlayOneShot(){
				while (true) {
					renderer.enabled = true;
					transform.collider2D.enabled = true;
						// A sword hit switches isTrigger off, so each launch restores it and arms
						// didhit again.
						transform.collider2D.isTrigger = true;

	didhit = true;
					rigidbody2D.AddForce(new Vector2(-setspeedx, -setspeedy));
				yield return new WaitForSeconds(frequency);}
		}
			
			public IEnumerator Reinstate(){
				while (true) {
					rigidbody2D.Sleep();
						transform.collider2D.enabled = false;
					renderer.enabled = false;
					rigidbody2D.gravityScale = 0;
					transform.position = new Vector3 (x1, y1, z1);
				rigidbody2D.velocity = new Vector2(0, 0);
				transform.rotation = Quaternion.identity;
						yield return new WaitForSeconds(frequency);
						vis = 0;
				}
}


	void OnTriggerEnter2D (Collider2D other){

		if (other.gameObject.name == "swor")
		{
			transform.collider2D.isTrigger = false;

// Only the first sword hit after a launch reverses the cached velocity. Later hits in the same
// cycle just add force.
if(didhit){
rigidbody2D.velocity = new Vector2(-velocityx, -velocityy);
didhit = false;
		}
accessbigone.increment += .01f;
accessbigone.incbool2 = true;
		newstrx =standardx+standardslicestr*slicestr;
	   newstry =standardy+standardslicestr*slicestr;
			// The sword's local y picks one of five pushes, from mostly upward above -0.8, through
			// straight forward between -2 and -1.3, to fully downward below -2.5. Values exactly
			// at -0.8, -1.3, -2 or -2.5 match no band.
			if (sword.transform.localPosition.y > -.8f){
			rigidbody2D.AddForce(new Vector2(newstrx, newstry*1.5f));
				
			}
		  if (sword.transform.localPosition.y > -1.3f && sword.transform.localPosition.y < -.8f){
			rigidbody2D.AddForce(new Vector2(newstrx*1.5f, newstry/3));
				
				}
		 	if (sword.transform.localPosition.y > -2f && sword.transform.localPosition.y < -1.3f){
			rigidbody2D.AddForce(new Vector2(newstrx*1.5f, 0));
		
		}
			if (sword.transform.localPosition.y > -2.5f && sword.transform.localPosition.y < -2f){
			rigidbody2D.AddForce(new Vector2(newstrx*1.5f, -newstry/3));
		}
		   
		if (sword.transform.localPosition.y < -2.5f){
			rigidbody2D.AddForce(new Vector2(newstrx*1.5f, -newstry));

		}
	// Zeroing slicestr on the test component means a later hit uses only the base force until that
	// value is raised again.
	accesstest.slicestr = 0f;
		}

		
	 	if (other.gameObject.name == "collider2"){
		accessbigone.hitplayer = true;
		renderer.enabled = false;
		
		}
		
		   if (other.gameObject.name == "shield") {
			rigidbody2D.velocity = new Vector2(-velocityx/3, -velocityy/3);

		}
		    if (other.gameObject.name == "level"){
		rigidbody2D.velocity = new Vector2(velocityx, -velocityy);
		    touching = true;
		
		}
		if (other.gameObject.name == "bigboom"){
		renderer.enabled = false;
		}

	}
}
