/*
 * Runs a falling meteor that appears on a timer, takes sword hits and then returns to where it
 * started. Start saves the spawn pose and gravity scale. The PlayOneShot loop restores that
 * gravity and pushes the meteor by (-setspeedx, -setspeedy). The Reinstate loop, which starts one
 * second before the second launch, zeroes gravity and velocity and moves the meteor home. The two
 * loops run every frequency seconds.
 */
using UnityEngine;
using System.Collections;

public class meteor : MonoBehaviour {

	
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
		public float standardx;
		public float standardy;
	
	public float gs;
	

	



	// Use this for initialization
	void Start () {
	
				x1 = transform.position.x;
				y1 = transform.position.y;
				z1 = transform.position.z;
		call_1 = true;
		call_2 = true;
		renderer.enabled = false;
		// For example, start 1 and frequency 3 give launches at 1, 4 and 7 seconds and resets at 3
		// and 6.
		secondstart = frequency+start-1;
	gs = rigidbody2D.gravityScale;
		
	
	}
	
	// Update is called once per frame
	void Update () {
// Once testgui reports enabled1, the fg object is destroyed. The check repeats every frame.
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
					// Only a meteor that has been seen on screen is reset when it leaves view. vis
					// is cleared afterwards so the reset happens once per pass.
					if (!renderer.isVisible && vis == 1)
					
					 {
						renderer.enabled = false;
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
				rigidbody2D.gravityScale = gs;
					rigidbody2D.AddForce(new Vector2(-setspeedx, -setspeedy));
				yield return new WaitForSeconds(frequency);}
		}
			
			public IEnumerator Reinstate(){
				while (true) {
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
	
			// Above -1.3, the sword's local y doubles the lift. Between -2 and -1.3 it doubles the
			// forward push, and below -2 it drives the meteor down. The values -1.3 and -2
			// themselves add nothing.
			if (sword.transform.localPosition.y > -1.3f){
			rigidbody2D.AddForce(new Vector2(standardx, standardy*2f));
	
		}
		 	if (sword.transform.localPosition.y > -2f && sword.transform.localPosition.y < -1.3f){
			rigidbody2D.AddForce(new Vector2(standardx*2, standardy));
		
		}
		 	if (sword.transform.localPosition.y < -2f){
			rigidbody2D.AddForce(new Vector2(standardx, -standardy*2));

		}
		}
	 	if (other.gameObject.name == "collider2"){
		
		renderer.enabled = false;
		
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
