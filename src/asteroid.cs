/*
 * Runs a repeating projectile that is launched on a timer, then hidden and sent back to where it
 * started. Start records the spawn pose and gravity scale. Update adds frame time to clock. Once
 * clock passes start, and later secondstart, it starts PlayOneShot and then Reinstate a single
 * time each, and each of those loops every frequency seconds. A body that was seen and then leaves
 * view is reset early. Sword, shield and level triggers push, damp or bounce it.
 */
using UnityEngine;
using System.Collections;

public class asteroid : MonoBehaviour {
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
		// The reset loop runs one second before each relaunch. For example, start 2 and frequency
		// 5 give launches at 2, 7 and 12 seconds and resets at 6 and 11.
		secondstart = frequency+start-1;
	gs = rigidbody2D.gravityScale;
	}
	
	// Update is called once per frame
	void Update () {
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
					// vis becomes 1 only after the renderer has been on screen, so a body parked
					// off-screen is left alone. Going from seen to unseen zeroes gravity and
					// velocity and restores the spawn pose.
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
		
			// The sword's local y picks the push. Above -1.3 doubles the vertical force, between
			// -2 and -1.3 doubles the horizontal force, and below -2 pushes downward. Exactly -1.3
			// or -2 matches no band and adds no force.
			if (sword.transform.localPosition.y > -1.3f){
			rigidbody2D.AddForce(new Vector2(standardx, standardy*2));
				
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
			// Reverses the cached velocity at a third of its size, so (6, -3) becomes (-2, 1).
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
