/*
 * Copies state from the animate component on skele each frame and applies it to this Rigidbody2D.
 * A rolldown gives one downward push of 400 and is then cleared at its source. grav selects
 * gravityScale 3 or 6. dojump sets scale 6, clears grounded and pushes by (10, jf). Entering an
 * object named level sets grounded.
 */
using UnityEngine;

public class finaljump : MonoBehaviour {
	public float jumpForce;
	public GameObject player;
	public float jf;
	public float x1;
	public float boost;
	public float forwardForce;
	private animate accessanimate;
	public GameObject skele;
	public bool grounded;
	public bool rolldown;
	public bool grav;
	// Use this for initialization
	void Start () {
		jf = 700;
		jumpForce = jf;
		forwardForce = 0;
	}
	
	// Update is called once per frame
	void Update () {
		accessanimate = skele.GetComponent<animate> ();
		x1 = accessanimate.x1;
		boost = accessanimate.boost;
		rolldown = accessanimate.rolldown;
		grav = accessanimate.grav;

		if (rolldown == true) {
			rigidbody2D.AddForce(new Vector2(0,-400));
			accessanimate.rolldown = false;
				}
		if (grav == true){
			rigidbody2D.gravityScale = 3;
				}
		if (grav == false){
			rigidbody2D.gravityScale = 6;
				}

	}
	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.name == "level") {
			grounded = true;
				}
	}

	public void dojump() { 
		grounded = false;
		rigidbody2D.gravityScale = 6;
		jumpForce = jf;
		forwardForce = 30;
		rigidbody2D.AddForce(new Vector2(10,jumpForce));
		forwardForce = 0;
		jumpForce = jf;
	}
}
