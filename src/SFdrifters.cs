/*
 * Launches this body again and again from its starting position and knocks it back when struck.
 * Once clock passes start, PlayOneShot shows it, enables its collider and pushes it by
 * (−setspeedx, −setspeedy) every frequency seconds. From secondstart, Reinstate hides it and puts
 * it back at spawn on the same period. Hits by objects named swor or 2swor reverse its velocity
 * the first time after a launch, add a force chosen by the sword's height, and raise newhit and
 * increment on the shared SFaccessmediums.
 */
using UnityEngine;
using System.Collections;

public class SFdrifters : MonoBehaviour {

	// Use this for initialization
	public Transform sword;
	public Transform sword2;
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
	private test accesstest;
	private SFaccessmediums accessbigone;
	public float newstrx;
	public float newstry;
	public float realtime;
	public float realtime2;
	public ParticleSystem particle;
	public bool once;
	void Start () {
		accessbigone = bigone.GetComponent<SFaccessmediums> ();
		accessbigone.endgame = false;

		// The spawn position is recorded once, so Reinstate and the off-screen reset always return
		// here.
		x1 = transform.position.x;
		y1 = transform.position.y;
		z1 = transform.position.z;

		call_1 = true;
	call_2 = true;
	renderer.enabled = false;
	// Example: start 2, frequency 5 gives secondstart 6, so launches at 2, 7, 12 and resets at 6,
	// 11, 16, each reset one second before the next launch.
	secondstart = (frequency + start - 1);

	}

	// Update is called once per frame
	void Update () {
		realtime2 = Time.realtimeSinceStartup;

		// Strengths are re-read every frame, so changes on the shared object take effect on the
		// next hit.
		accessbigone = bigone.GetComponent<SFaccessmediums> ();
		standardx = accessbigone.standardx;
		standardy = accessbigone.standardy;
		incbool2 = accessbigone.incbool2;
		standardslicestr = accessbigone.standardslicestr;

		// Velocity is cached each frame so the trigger handler can reverse the velocity from
		// before contact.
		velocityx = rigidbody2D.velocity.x;
		velocityy = rigidbody2D.velocity.y;

	clock += Time.deltaTime;


	// call_1 makes sure the endless coroutine is started only once.
	if(clock > start && call_1) {

		StartCoroutine(PlayOneShot());

		call_1 = false;

	}

	if(clock > secondstart && call_2) {

		StartCoroutine(Reinstate());

		call_2 = false;

	}

	if (renderer.isVisible){
				vis = 1;
		}

	// vis records that the body has been on screen; leaving view after that resets it at once
	// instead of waiting for Reinstate.
	if (renderer.isVisible == false && vis == 1) {

			renderer.enabled = false;
			transform.rigidbody2D.Sleep ();
			transform.collider2D.enabled = false;
		rigidbody2D.gravityScale = 0;

			transform.position = new Vector3 (x1, y1, z1);

			rigidbody2D.velocity = new Vector2 (0, 0);
			transform.rotation = Quaternion.identity;
		vis = 0;

		}

	}
	public IEnumerator PlayOneShot() {
		while(true){	

			renderer.enabled = true;
			transform.collider2D.enabled = true;
		// didhit limits the velocity reversal to the first sword contact after each launch.
		didhit = true;
			rigidbody2D.AddForce(new Vector2(-setspeedx,-setspeedy));
		
			yield return new WaitForSeconds(frequency);
			}
	}

	public IEnumerator Reinstate() {
		while(true){
			transform.rigidbody2D.Sleep ();
			renderer.enabled = false;
			transform.collider2D.enabled = false;
		rigidbody2D.gravityScale = 0;

			transform.position = new Vector3 (x1, y1, z1);

			rigidbody2D.velocity = new Vector2 (0, 0);
			transform.rotation = Quaternion.identity;
			yield return new WaitForSeconds(frequency);
		vis = 0;
			}
	}

	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.name == "2swor") {
						

			// After a sword contact the collider stops being a trigger, so further contacts are
			// solid collisions.
			transform.collider2D.isTrigger = false;
		if (didhit){
			rigidbody2D.velocity = new Vector2(-velocityx,-velocityy);
			didhit = false;
		}

			// newhit is consumed by SFaccessmediums, which counts the hit and briefly slows time.
			accessbigone.increment += .01f;
						accessbigone.incbool2 = true;
						accessbigone.newhit = true;
						newstrx = standardx;
						newstry = standardy;
			// Force bands by sword height y: above −0.8 gives (x, 1.5y); −1.3 to −0.8 gives (1.5x,
			// y/3); −2 to −1.3 gives (1.5x, 0); −2.5 to −2 gives (1.5x, −y/3); below −2.5 gives
			// (1.5x, −y). A y exactly on a boundary matches none.
			if (sword2.transform.localPosition.y > -.8f) {
							rigidbody2D.AddForce (new Vector2 (newstrx, newstry * 1.5f));
					}
			if (sword2.transform.localPosition.y > -1.3f) {
				if (sword2.transform.localPosition.y < -.8f) {
								rigidbody2D.AddForce (new Vector2 (newstrx * 1.5f, newstry / 3));
						}
				}
			if (sword2.transform.localPosition.y > -2) {
				if (sword2.transform.localPosition.y < -1.3f) {
								rigidbody2D.AddForce (new Vector2 (newstrx * 1.5f, 0));
						}
				}
			if (sword2.transform.localPosition.y > -2.5f) {
				if (sword2.transform.localPosition.y < -2) {
								rigidbody2D.AddForce (new Vector2 (newstrx * 1.5f, -newstry / 3));
						}
				}
			if (sword2.transform.localPosition.y < -2.5f) {
								rigidbody2D.AddForce (new Vector2 (newstrx * 1.5f, -newstry));
						}
				}

				// Same handling for the other sword object, with its bands read from sword instead
				// of sword2.
				if (other.gameObject.name == "swor") {
						

						transform.collider2D.isTrigger = false;
			
			if (didhit){
				rigidbody2D.velocity = new Vector2(-velocityx,-velocityy);
				didhit = false;
			}

						

						accessbigone.increment += .01f;
						accessbigone.incbool2 = true;
						accessbigone.newhit = true;
						newstrx = standardx;
						newstry = standardy;
			if (sword.transform.localPosition.y > -.8f) {
							rigidbody2D.AddForce (new Vector2 (newstrx, newstry * 1.5f));
					}
			if (sword.transform.localPosition.y > -1.3f) {
				if (sword.transform.localPosition.y < -.8f) {
								rigidbody2D.AddForce (new Vector2 (newstrx * 1.5f, newstry / 3));
						}
				}
			if (sword.transform.localPosition.y > -2) {
				if (sword.transform.localPosition.y < -1.3f) {
								rigidbody2D.AddForce (new Vector2 (newstrx * 1.5f, 0));
						}
				}
			if (sword.transform.localPosition.y > -2.5f) {
				if (sword.transform.localPosition.y < -2) {
								rigidbody2D.AddForce (new Vector2 (newstrx * 1.5f, -newstry / 3));
						}
				}
			if (sword.transform.localPosition.y < -2.5f) {
								rigidbody2D.AddForce (new Vector2 (newstrx * 1.5f, -newstry));
				}
		}
				if (other.gameObject.name == "dual") {
			rigidbody2D.velocity = new Vector2(-velocityx,-velocityy);
						// Uses the strength from the latest sword hit, still 0 if no sword has hit
						// yet.
						rigidbody2D.AddForce (new Vector2 (newstrx * 1.5f, 0));
				}
		if (other.gameObject.name == "collider2") {
			accessbigone.hitplayer = true;
			renderer.enabled = false;

				}
		// Only the vertical velocity is flipped, so the body bounces off level and keeps its
		// horizontal motion.
		if (other.gameObject.name == "level") {
			rigidbody2D.velocity = new Vector2(velocityx,-velocityy);
			touching = true;

			
		}
		
		}

}
