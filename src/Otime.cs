/*
 * Drives Time.timeScale from the keyboard: holding S ramps a fast scale ft up, holding A ramps a
 * slow scale bt down to about 0.4, and with neither held the scale returns to 1. Each frame it
 * also copies touch inputs from the controls on box and didslash from the test on player.
 */
using UnityEngine;

public class Otime : MonoBehaviour {
		
		public Vector2 speed = new Vector2(2,2);
        public float speed4 = 2f;
        public Vector2 direction = new Vector2(1, 0);
        public Vector3 movement;
		public GameObject box;
		public bool ishit;
		public bool hit;
		public double charge;
		public float bt = 0.6f;
		public float ft = 1.0f;
		public float timesc;
		public float xxx;
		public float forwardinput;
		public float backinput;
		public float timenumber4 = 1f;
		public float number4 = 1f;
		public GameObject player;
		public float count;
		public double xx;
		public bool isslow;
		public bool isfast;
		public bool didslash;
		void updatemove()
		{

			 //move.
			movement.x = speed.x * direction.x;
			movement.y = speed.y * direction.y;
         
		}
		
		void move()
		{
			movement *= Time.deltaTime;
         box.transform.Translate(movement);
		}
		
	
		
		void Update () {
			
			controls core = box.GetComponent<controls> ();
			test accesstest= player.GetComponent<test>();
			didslash = accesstest.didslash;
			forwardinput = core.forwardinput;
			backinput = core.backinput;
		timesc = Time.timeScale;
		if (Input.GetKey (KeyCode.S) && !Input.GetKey (KeyCode.A)) {
			isfast = true;
			// ft is applied before it grows, so the scale lags one frame. Below 2 it gains
			// deltaTime/1.5, and it stops at 3 or at exactly 2.0 or 2.5.
			Time.timeScale = ft;
			if (Time.timeScale < 2.0){
			ft += Time.deltaTime / 1.5f;}
			if (Time.timeScale > 2.0 && Time.timeScale < 2.5){
			ft += Time.deltaTime / 2.0f;
			}
			if (Time.timeScale > 2.5 && Time.timeScale < 3.0){
			ft += Time.deltaTime;
			}
		}
		// Release decays ft without resetting it, so a new press of S resumes from where it fell
		// to.
		if (!Input.GetKey (KeyCode.S)) {
			isfast = false;
			if (ft > 1 && ft < 2){
				ft -= Time.deltaTime;
			}
			if (ft > 2){
				ft -= Time.deltaTime * 2;
			}
		}
		if (Input.GetKeyDown (KeyCode.A)) {
		}
			// With A held the fast branch is skipped and this one sets the scale, so A wins over
			// S.
			if (Input.GetKey (KeyCode.A)) {
				isslow = true;
				Time.timeScale = bt;
				if (bt > 0.4){
			bt -= Time.deltaTime;}
			}
		if (!Input.GetKey (KeyCode.A) && !Input.GetKey (KeyCode.S)) {
				timenumber4 = 1;
				number4 = 1;
			speed.x = speed4;
			if (!ishit){
				speed4 = 0f;
				}
				Time.timeScale = 1;
				}
		}
	}
