/*
 * Moves box horizontally by speed × direction × deltaTime, with speed.x set from keys. Holding A,
 * or releasing S while not hit, stops it. Holding S while this object is left of x = 0 sets speed
 * 0.4 + ft/10, with ft read from box's finaltime; for example, ft 2 gives 0.6. Right of 0 it
 * stops.
 */
using UnityEngine;

public class finalplayerscroll : MonoBehaviour {
	public Vector2 speed = new Vector2 (2,2);
	public float speed4 = 2;
	public float timenumber4 = 1;
	public float number4 = 1;
	public Vector2 direction = new Vector2 (1, 0);
	public Vector3 movement;
	public float bt = .6f;
	public GameObject box;
	public bool ishit;
	public bool hit;
	public double charge;
	public float timesc;
	public float xxx;
	public float forwardinput;
	public float backinput;
	public float ft;
	private void updatemove(){
		movement.x = speed.x * direction.x;
		movement.y = speed.y * direction.y;
	}
	void move(){
		// updatemove rebuilds movement every frame, so this in-place scaling never compounds.
		movement *= Time.deltaTime;
		box.transform.Translate(movement);
	}
	// Update is called once per frame
	void Update () {
		finaltime accesstime = box.GetComponent<finaltime> ();
		ft = accesstime.ft;
		if (Input.GetKey (KeyCode.A)) {
			speed.x = 0;
				}
		if (Input.GetKey (KeyCode.S) == false && ishit == false && Input.GetKey (KeyCode.A) == false) {
			speed.x = 0;
				}
		if (transform.position.x < 0 && Input.GetKey (KeyCode.S) && ishit == false) {
						speed4 = .4f;
						speed4 += ft / 10;
						speed.x = speed4;
				}
		if (transform.position.x > 0 && Input.GetKey (KeyCode.S) && ishit == false) {
						speed.x = 0;
				}
		updatemove ();
		move ();
	}

}
