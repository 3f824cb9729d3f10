/*
 * Drives one projectile that starts hidden, asleep and without collision at its spawn point. Once
 * clock passes start, it is pushed toward negative x and y every frequency seconds. It is sent
 * back to the spawn point by a second loop that starts one second before each next push, or as
 * soon as it goes off screen after having been seen. Tuning values are read each frame from the
 * SFaccessmediums component on bigone, and sword and target contacts write hit flags and
 * increments back to it.
 */
using UnityEngine;
using System.Collections;
public class SFmediums : MonoBehaviour
{
	public Transform sword;
	public Transform sword2;
	public GameObject box;
	public bool incbool2;
	public float numhp;
	public bool hitplayer;
	public float x1;
	public float y1;
	public float z1;
	/// <summary>
	/// Set true on each push so that only the first sword contact after a launch reverses the
	/// velocity; later contacts in the same flight skip the reversal.
	/// </summary>
	public bool didhit;
	public float velocityx;
	public float velocityy;
	public float clock;
	/// <summary>
	/// Becomes 1 once the renderer has been seen, so that only a projectile that was on screen and
	/// then left it is reset in Update.
	/// </summary>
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
	SFaccessmediums accessbigone;
	
	public float newstrx;
	public float newstry;
	
	public float realtime;
	public float realtime2;
	
	public bool once;
	public bool sworded;
	
	public Collider2D vs;
	
	public bool changed;
	
	public	bool screenflash;
	
	public float timer;
	
	public bool doit;
	
	public	ParticleSystem pS;
	
	public	bool islaunched;
	/// <summary>
	/// Added to both push components in PlayOneShot; Update sets it to 100 once timer passes 20
	/// seconds, and nothing lowers it again.
	/// </summary>
	public	float increasespeed;
	
	// Use this for initialization
	void Start ()
	{
		rigidbody2D.Sleep();
		
		accessbigone = bigone.GetComponent<SFaccessmediums>();
		
		accessbigone.endgame = false;
		x1 = transform.position.x;
		y1 = transform.position.y;
		z1 = transform.position.z;
		call_1 = true;
		call_2 = true;
		
		renderer.enabled = false;
		
		// The reset loop begins one second before the second push: with start 2 and frequency 3,
		// pushes come near 2, 5, 8 and resets near 4, 7, 10, so each flight lasts about two
		// seconds.
		secondstart = frequency + start - 1.0f;
		
		collider2D.enabled = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		timer+= Time.deltaTime;
		
		if(timer >0.0f && timer <20.0f)
		{
		}
		
		if(timer > 20.0f && timer<35.0f)
		{
			increasespeed = 100.0f;
		}
		
		realtime2 = Time.realtimeSinceStartup;
		accessbigone = bigone.GetComponent<SFaccessmediums>();
		
		
		
		standardx = accessbigone.standardx;
		standardy = accessbigone.standardy;
		
		incbool2 = accessbigone.incbool2;
		
		standardslicestr = accessbigone.standardslicestr;
		
		
		
		// Cached here because OnTriggerEnter2D reverses the body using these values from the last
		// frame.
		velocityx = rigidbody2D.velocity.x;
		velocityy = rigidbody2D.velocity.y;
		
		clock += Time.deltaTime; 
		
		// The call flags make each endless coroutine start only once.
		if(clock > start && call_1)
		{
			StartCoroutine(PlayOneShot());
			
			call_1 = false;
		}
		
		if(clock > secondstart && call_2 )
		{
			StartCoroutine(Reinstate());
			
			call_2 = false;
		}
		
		if(renderer.isVisible){vis = 1.0f;}
		
		
		// Puts the projectile back in the same parked state that Reinstate uses.
		if(!renderer.isVisible && vis == 1.0f)
		{
			
			islaunched = false;
			renderer.enabled = false;
			transform.rigidbody2D.Sleep();
			transform.collider2D.enabled = false;
			
		
			rigidbody2D.gravityScale = 0.0f;
			transform.position = new Vector3(x1,y1,z1);
			rigidbody2D.velocity = new Vector2(0.0f,0.0f);
			transform.rotation = Quaternion.identity;
			
			vis = 0.0f;
			
		}
	}
	
	public IEnumerator PlayOneShot()
	{
		while(true)
		{
			renderer.enabled = true;
			
			
			transform.collider2D.enabled = true;
			didhit = true;
			
			
			rigidbody2D.AddForce(new Vector2(-setspeedx - increasespeed,-setspeedy - increasespeed));
			yield return new WaitForSeconds(frequency);
		}
	}
	
	
	
	
	
	public IEnumerator Reinstate()
	{
		while(true)
		{	
			islaunched = false;
			
			transform.rigidbody2D.Sleep();
			renderer.enabled = false;
			
			transform.collider2D.enabled = false;
			
			rigidbody2D.gravityScale = 0.0f;
			transform.position = new Vector3(x1,y1,z1);
			rigidbody2D.velocity = new Vector2(0.0f,0.0f);
			transform.rotation = Quaternion.identity;
			
			yield return new WaitForSeconds(frequency);
			vis = 0.0f;
			
			
		}
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		// Counts as a scoring hit only after a swor contact has set islaunched; each reset clears
		// it.
		if(other.gameObject.name == "medium3" && islaunched)
		{
			accessbigone.incbool2 = true;
			accessbigone.playsound2 = true;
			
			pS.Play();
		}
		
		if(other.gameObject.name == "2swor")
		{
			
			sworded = true;
			
			Debug.Log("dadgasga");
			
			transform.collider2D.isTrigger = false;
			
			if(didhit)
			{
				rigidbody2D.velocity = new Vector2(-velocityx, -velocityy);
				didhit = false;
			}
		
			accessbigone.increment+= 0.01f;
			accessbigone.incbool2 = true;
			accessbigone.newhit = true;
		
		
			newstrx = standardx;
			newstry = standardy;
			
			// The force depends on the sword's local height band: above -0.8, -1.3 to -0.8, -2.0
			// to -1.3, or below -2.0. A height exactly on a boundary matches no band and adds no
			// force.
			if(sword2.transform.localPosition.y > -0.8f)
			{
				rigidbody2D.AddForce(new Vector2(newstrx,newstry*1.5f));
			}
			
			if(sword2.transform.localPosition.y > -1.3)
			{
				if(sword2.transform.localPosition.y < -0.8f)
				{
					rigidbody2D.AddForce(new Vector2(newstrx*1.5f,0.0f));
				}
			}
			
			if(sword2.transform.localPosition.y > -2.0f)
			{
				if(sword2.transform.localPosition.y < -1.3f)
				{	
					rigidbody2D.AddForce(new Vector2(newstrx*1.5f,-newstry/3.0f));
				}
			}
			
			if(sword2.transform.localPosition.y < -2.0f)
			{
					rigidbody2D.AddForce(new Vector2(newstrx*1.5f,-newstry));
			}
		}
		
		
		
		
		
		if(other.gameObject.name == "swor")
		{
			islaunched = true;
			
			
			// Unlike the 2swor branch, the shared increment and hit flags are raised here only on
			// the first contact of a flight.
			if(didhit)
			{
				rigidbody2D.velocity = new Vector2(-velocityx, -velocityy);
				didhit = false;
				accessbigone.increment+= 0.01f;
				accessbigone.incbool2 = true;
			accessbigone.newhit = true;
			}
			
			
			newstrx = standardx;
			newstry = standardy;
			
			if(sword.transform.localPosition.y > -0.8f)
			{
				rigidbody2D.AddForce(new Vector2(newstrx,-newstry/2.0f));
			}
			
			if(sword.transform.localPosition.y > -1.3)
			{
				if(sword.transform.localPosition.y < -0.8f)
				{
					rigidbody2D.AddForce(new Vector2(newstrx*1.5f,-newstry/1.5f));
				}
			}
			
			if(sword.transform.localPosition.y > -2.0f)
			{
				if(sword.transform.localPosition.y < -1.3f)
				{	
					rigidbody2D.AddForce(new Vector2(newstrx*1.5f,-newstry));
				}
			}
			
			if(sword.transform.localPosition.y < -2.0f)
			{
					rigidbody2D.AddForce(new Vector2(newstrx*1.5f,-newstry*1.5f));
			}
		}
		
		
		if(other.gameObject.name == "dual")
		{
		}
		
		
		// Hides the projectile but leaves its collider enabled until the next reset.
		if(other.gameObject.name == "collider2")
		{
			accessbigone.screenflash = true;
			accessbigone.hitplayer = true;
			renderer.enabled = false;
		
		}
		
		if(other.gameObject.name == "spawnbomb")
		{
			rigidbody2D.velocity = new Vector2(-velocityx,-velocityy);
			
			rigidbody2D.AddForce(new Vector2(500.0f,500.0f));
		}
		
		// Keeps the horizontal velocity and flips the vertical one, using the velocity cached in
		// the last Update.
		if(other.gameObject.name == "level")
		{
			rigidbody2D.velocity = new Vector2(velocityx,-velocityy);

			touching = true;
		}
		
	}


}
