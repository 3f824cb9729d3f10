/*
 * Sets Time.timeScale from the S and A keys and keeps ft, the factor finalplayerscroll reads.
 * Holding S alone applies ft and grows it. Releasing S decays it: by deltaTime between 1 and 2,
 * and twice that above 2. Holding A alone applies bt, starting at .6 and shrinking toward .5. With
 * neither key held, timeScale returns to 1.
 */
using UnityEngine;

public class finaltime : MonoBehaviour {
	public Vector2 speed = new Vector2 (2, 2);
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
	public float count;
	public GameObject player;
	public double xx;
	public bool isslow;
	public bool isfast;
	public float ft = 1;

	private void updatemove(){
		movement.x = speed.x * direction.x;
		movement.y = speed.y * direction.y;
	}
	void move(){
		movement *= Time.deltaTime;
		box.transform.Translate(movement);
	}

	// Update is called once per frame
	void Update () {
		if (Input.GetKey (KeyCode.S) && Input.GetKey (KeyCode.A) == false) {
			isfast =true;
			
			Time.timeScale = ft;
			// Growth is deltaTime/3 below 2, /4 from 2 to 2.5 and deltaTime up to 3. deltaTime is
			// itself scaled by the timeScale just set, and values at exactly 2, 2.5 or 3 and above
			// add nothing.
			if (Time.timeScale < 2) 
				ft += Time.deltaTime/3;
			
			if (Time.timeScale > 2 && Time.timeScale < 2.5 ) 
				ft += Time.deltaTime/4;

			if (Time.timeScale > 2.5 && Time.timeScale < 3 ) 
				ft += Time.deltaTime;
		}
				if (Input.GetKey (KeyCode.S) == false) {
			isfast = false;
					
					if (ft > 1 && ft < 2)
						ft -= Time.deltaTime;
					if (ft > 2)
						ft-= Time.deltaTime*2;
					}

				if (Input.GetKey (KeyCode.A) && Input.GetKey (KeyCode.S) == false) {
			isslow = true;
					Time.timeScale = bt;
					// bt stops shrinking once at or below .5; the last step can land just under,
					// e.g. .51 minus .02 gives .49.
					if (bt > .5)
			bt -= Time.deltaTime;
					}
				if (Input.GetKey (KeyCode.A) == false)
		{
			isslow =false;
			bt = .6f;
				}

				if (Input.GetKey (KeyCode.A) == false && Input.GetKey (KeyCode.S) == false) {
			timenumber4 = 1;
			number4 = 1;
			// speed.x takes the last speed4 before speed4 is zeroed, which happens only while
			// ishit is false.
			speed.x = speed4;
					if (ishit ==false)
			speed4 = 0;
			Time.timeScale = 1;
				}

	}
}
