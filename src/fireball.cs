/*
 * Moves the box object every frame and shows or hides this object on a timer. Once clock passes
 * start, PlayOneShot shows the renderer and sets speed.z to setspeed every frequency seconds. Once
 * clock passes secondstart, Reinstate hides the object, returns it to its recorded start and
 * zeroes speed.z. Leaving view after being seen, or touching collider2, also sends it back.
 */
using UnityEngine;
using System.Collections;

public class fireball : MonoBehaviour {
	public Vector3 speed = new Vector3(1, 2, 2);
	public Vector3 direction = new Vector3(-1, 0, -1);
	
	
	public GameObject box;

	    public float x1;
		public float y1;
		public float z1;
		
		public float clock;
		public float vis;
		public bool call_1;
		public bool call_2;
		public float frequency;
		public float start;
		public float secondstart;
		public float setspeed;
	
	// Use this for initialization
	void Start () {
	
				x1 = transform.position.x;
				y1 = transform.position.y;
				z1 = transform.position.z;
		call_1 = true;
		call_2 = true;
		renderer.enabled = false;
		
		secondstart = frequency+start-1;
	}
	
	// Update is called once per frame
	void Update () {
		// Speed and direction are multiplied component by component. Speed (1,2,2) with direction
		// (-1,0,-1) gives a step of (-1,0,-2) per second, and zeroing speed.z leaves only the x
		// drift.
		Vector3 temp = new Vector3(speed.x*direction.x, speed.y*direction.y, speed.z*direction.z);
		temp *= Time.deltaTime;
		box.transform.Translate(temp);
		
				 		 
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
						renderer.enabled = false;
					
					transform.position = new Vector3 (x1, y1, z1);
						speed.z = 0;
						vis = 0;
						}
	}
			
		public IEnumerator PlayOneShot(){
				while (true) {
					renderer.enabled = true;
					speed.z = setspeed;
				yield return new WaitForSeconds(frequency);}
		}
			
			public IEnumerator Reinstate(){
				while (true) {
					renderer.enabled = false;
				
					
					transform.position = new Vector3 (x1, y1, z1);
						speed.z = 0;
						yield return new WaitForSeconds(frequency);
				}
}
	
	void OnTriggerEnter2D (Collider2D other){

	 	if (other.gameObject.name == "collider2"){
			transform.position = new Vector3 (x1, y1, z1);
						speed.z = 0;
		}
	}
	

}
