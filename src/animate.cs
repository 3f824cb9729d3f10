using UnityEngine;

public class animate : MonoBehaviour {

	public finaljump accessjump;
	public finaltime accesstime;
	public GameObject playa;
	public GameObject player;
	public bool grounded;
	public bool isfast;
	public bool isslow;
	public float boost;
	public float x1;
	public float deltatime;
	public bool rolling;
	public float rollcount;
	public bool collided;
	public finalcollider accesscollider;
	public bool rolldown;
	public bool willjump;
	public bool grav;
    // Use this for initialization
	void Start () {
		
		rolling = false;
		
		animation.Play("newrun");
		
		animation["jump"].weight = 1;
		
	}
	
	// Update is called once per frame
	void Update () {
	
		finaljump jumpscript = playa.GetComponent<finaljump>();
		finaltime timescript = playa.GetComponent<finaltime>();
		finalcollider finalscript = player.GetComponent<finalcollider>();
		grounded = jumpscript.grounded;
		collided = finalscript.collided;
		isfast = timescript.isfast;
		isslow = timescript.isslow;

		if (collided)
			{
			
		}
		if (Input.GetKeyDown(KeyCode.K) && grounded){
			
			rolling = true;
			animation.Stop("newrun");
			animation.Play("newroll");
			animation.CrossFadeQueued("newrun");
		
		}

		if (Input.GetKeyDown(KeyCode.K) && !grounded){
			
			rolldown = true;
			rolling = true;
			animation.Stop("newrun");
			animation.Stop ("jump");
			animation.Play("newroll");
			animation.CrossFadeQueued("newrun");
		}


		if (Input.GetKeyDown(KeyCode.I) && grounded){

			
			animation.Stop("newroll");
			animation.Stop("newrun");
			animation.Blend("jump");
					// Clearing the copied grounded flag keeps the closing grounded-and-not-rolling
					// check from fading straight back to the run clip in this same frame.
					grounded = false;
			jumpscript.dojump();

			rolling = false;}

		if (Input.GetKey(KeyCode.I)){
			x1 += Time.deltaTime;
			if (x1 > .13)
				{
				grav = true;
			}
		}
		if (Input.GetKeyUp(KeyCode.I)){
				grav = false;
				x1 = 0;
		}
		

		            
				
				if (grounded && !rolling)
					
					{
			animation.Stop("jump");
					
				animation.CrossFade("newrun");
				

			}

		
	}
}
