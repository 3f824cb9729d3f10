/*
 * Runs a small projectile whose launch speed, base forces and facing sign come from the
 * accessminis component on bigone each frame. When mobileornot reports the game is not mobile,
 * slicestr is taken from the test component on skele. The collider is on only between a launch and
 * the next reset. A sword hit adds the slice strength, signs the horizontal force by the player's
 * facing, pushes by the band of the sword's local height and zeroes the working forces.
 */
using UnityEngine;
using System.Collections;

public class mini : MonoBehaviour {


        public Transform sword;
	    public GameObject box;

	public float x1;
		public float y1;
		public float z1;
	public float velocityx;
	public float velocityy;

		public float clock;
		public float vis;
		public bool call_1;
		public bool call_2;
		public float frequency;
		public float start;
		public float secondstart;
		public float setspeedx;
		public float setspeedy;
	public bool touching;
		public bool enabled1;
		public GameObject gui;
		public GameObject fg;

		public GameObject bigone;

		public float standardx;
	public float standardy;
	public float standardslicestr;
	public float slicestr;
	
	public GameObject skele;
	public bool ismobile;
	public GameObject empty;

	public float increment;
	public bool incbool;
	
	accessminis accessbigone;
	
	
	// Use this for initialization
	void Start () {
		accessbigone = bigone.GetComponent<accessminis>();
		accessbigone.endgame = false;
				x1 = transform.position.x;
				y1 = transform.position.y;
				z1 = transform.position.z;
		call_1 = true;
		call_2 = true;
		renderer.enabled = false;
		secondstart = frequency+start-1;
	// With the collider off until the first launch, the parked body cannot be struck or trigger
	// anything before it appears.
	transform.collider2D.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		mobileornot mobscript = this.empty.GetComponent<mobileornot>();
		ismobile = mobscript.ismobile;
		test accesstest = skele.GetComponent<test>();
		if (ismobile){
			
		}
		if (!ismobile){
		slicestr = accesstest.slicestr;
		}
		
		
		accessbigone = bigone.GetComponent<accessminis>();

  standardx = accessbigone.standardx;
  standardy = accessbigone.standardy;
incbool = accessbigone.incbool;
		// Launch speed is re-read every frame, so a change in accessminis affects the next
		// PlayOneShot push.
		setspeedx = accessbigone.setspeedx;
		setspeedy = accessbigone.setspeedy;
			standardslicestr = accessbigone.standardslicestr;


testgui testscript = this.gui.GetComponent<testgui>();
enabled1 = testscript.enabled1;
if (enabled1)
		{
	  		Destroy ( fg );
		}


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
						rigidbody2D.Sleep();
						renderer.enabled = false;
						
						transform.collider2D.enabled = false;
					rigidbody2D.gravityScale = 0;		
					transform.position = new Vector3 (x1, y1, z1);
				rigidbody2D.velocity = new Vector2(0, 0);
				transform.rotation = Quaternion.identity;
						vis = 0;
						}
	}
			
		public IEnumerator PlayOneShot(){
				while (true) {
					renderer.enabled = true;
						transform.collider2D.enabled = true;
					rigidbody2D.AddForce(new Vector2(-setspeedx, -setspeedy));
				yield return new WaitForSeconds(frequency);}
		}
			
			public IEnumerator Reinstate(){
				while (true) {
					renderer.enabled = false;
				
						transform.collider2D.enabled = false;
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
		
accessbigone.increment += .01f;
accessbigone.incbool = true;
			// The slice strength is added to the copied base force, and then xer signs it. Base
			// 150, standardslicestr 10, slicestr 2 and a player facing left give standardx -170
			// and standardy 170.
			standardx += standardslicestr*slicestr;
			
			
				standardx *= accessbigone.xer;
			
			standardy += standardslicestr*slicestr;
			// The bands are mostly upward above -0.8, straight forward from -0.8 to -2, slightly
			// downward from -2 to -2.5 and fully downward below -2.5. Exact values -0.8, -1.5, -2
			// or -2.5 add no force.
			if (sword.transform.localPosition.y > -0.8f){
			rigidbody2D.AddForce(new Vector2(standardx, standardy*1.5f));
				
			}
		 	if (sword.transform.localPosition.y < -.8f && sword.transform.localPosition.y > -1.5f){
			rigidbody2D.AddForce(new Vector2(standardx*1.5f, 0f));
		
		}
		   if (sword.transform.localPosition.y > -2f && sword.transform.localPosition.y < -1.5f){
			rigidbody2D.AddForce(new Vector2(standardx*1.5f, 0f));
				
				}
			if (sword.transform.localPosition.y > -2.5f && sword.transform.localPosition.y < -2f){
			rigidbody2D.AddForce(new Vector2(standardx*1.5f, -standardy/3));
		}
		   
		if (sword.transform.localPosition.y < -2.5f){
			rigidbody2D.AddForce(new Vector2(standardx*1.5f, -standardy));

		}
		// Update copies fresh base forces from accessminis on the next frame, so the slice boost
		// added here does not carry over to later hits.
		standardx = 0;
		standardy = 0;
	}
	 	if (other.gameObject.name == "collider2"){
		
		}
		
		   if (other.gameObject.name == "shield") {
			// The cached velocity is reversed and cut to a third.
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
