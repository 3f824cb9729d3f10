/*
 * Moves a character from touches on the pad2 GUITexture or from the W key, and passes each frame's
 * displacement to PlayerPhysics.Move. Update first eases currentSpeed toward targetSpeed, and on
 * the ground it zeroes vertical velocity and restores gravity. A press while grounded sets didjump
 * and a vertical speed of 19. Releasing turns didjump into doublejump, so the next press gives a
 * second jump of 15; holding adds a one-time boost after a delay. Releasing after the second jump
 * clears the flags and timers, then gravity and the move are applied.
 */
using UnityEngine;

[RequireComponent (typeof (PlayerPhysics))]

public class PlayerController : MonoBehaviour {
	public float speed = 8;
	public float acceleration = 30;
	public float jumpHeight = 12;

    public float gravityvalue;
	public float gravity;
	public float currentSpeed;

	public float targetSpeed;

	public Vector2 amountToMove;

	public PlayerPhysics playerPhysics;
	GUITexture pad2;
	public int pad2finger = -1;
    public bool doublejump;
	public bool once2;
	public float x2;
    private SFtest accessSFtest;
    private SFtouchanimate accessSFtouchanimate;
    public bool dojump1;
    public GameObject skele;
	public bool once=true;
    public bool initial;
    public float timer;
	public GameObject player;
	public bool didjump;
	public float x1;
	public bool isheld;
	public bool diddouble;
	public bool playsound;


	void Start()  {
		// gravityvalue is the base downward acceleration; gravity is put back to it on landing and
		// on each second jump.
		gravityvalue = 45;

        gravity = gravityvalue;
        doublejump = false;

		playerPhysics = GetComponent<PlayerPhysics> ();
		// The scene needs an object named pad2 carrying a GUITexture, since every touch is
		// hit-tested against it.
		pad2 = GameObject.Find ("pad2").guiTexture;
		

		
	}
	/// <summary>
	/// Sets vertical speed rather than adding to it, so the jump does not depend on how fast the
	/// character was falling.
	/// </summary>
	public void dojump() {
		amountToMove.y = 19;
        playsound = true;

    }
    public void dojump2()
    {
		amountToMove.y = 15;

        playsound = true;

    }
    void Update() {

        accessSFtest = skele.GetComponent<SFtest>();
        accessSFtouchanimate = skele.GetComponent<SFtouchanimate>();

        // Horizontal speed ramps by acceleration per second instead of jumping straight to
        // targetSpeed.
        currentSpeed = IncrementTowards (currentSpeed, targetSpeed, acceleration);

        if (playerPhysics.grounded) {
			amountToMove.y = 0;
			gravity = gravityvalue;
			
		}
		for (int i = 0; i < Input.touchCount; ++i) {
			Touch touch = Input.touches[i];
			// A finger that began on pad2 and slides off still releases when it lifts.
			if(pad2.HitTest(touch.position) || (touch.fingerId == pad2finger && (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)))
			{
				if(touch.phase == TouchPhase.Began)
				{
					pad2finger = touch.fingerId;

					// The second jump is checked before the grounded jump; if both hold, dojump
					// runs last and its 19 wins.
					if(doublejump)
					{
						diddouble = true;
						gravity = gravityvalue;
						dojump2();
						accessSFtouchanimate.dojump1 = true;
					}

						if (playerPhysics.grounded)
					{
						didjump = true;

						dojump();
						accessSFtouchanimate.dojump1 = true;
					}

                }
				else if((touch.phase == TouchPhase.Moved) || (touch.phase == TouchPhase.Stationary))
				{
				
					// Hold boost example: at 60 fps x1 first exceeds .35 on the 22nd held frame
					// (0.367 s), adding 8 once, since once is then cleared.
					if(doublejump == false){
						x1 += Time.deltaTime;
						if (x1 > .35 && once)
						{
							amountToMove.y += 8;
							once = false;
						}
					}
					if(doublejump){
						x2 += Time.deltaTime;
						if (x2 > .1 && once2)
						{
							gravity = gravityvalue;
							amountToMove.y += 5;
							once2 = false;
						}
					}
					
					isheld = true;

                }
					if ((touch.phase == TouchPhase.Ended) || (touch.phase == TouchPhase.Canceled))
					{
						pad2finger = -1;
						
						
						// A release after the first jump arms the second jump and rewinds the hold
						// timers for it.
						if(didjump)
						{
							didjump = false;
							doublejump = true;
							once = true;
							once2 = true;
							x1 = 0;
							x2 = 0;
						}
						if(diddouble)
						{
							diddouble = false;
							isheld = false;
							doublejump = false;
							once = true;
							once2 = true;
							x1 = 0;
							x2 = 0;
						}

					}
			}
		}
		
        if ((Input.GetKey(KeyCode.W) && doublejump == true))
        {

            diddouble = true;
            gravity = gravityvalue;
            dojump2();
            accessSFtest.dojump1 = true;

        }
        // Same test as the block above; clearing doublejump here makes later frames with W held
        // take the first-jump hold path below.
        if ((Input.GetKey(KeyCode.W)) && doublejump == true) {

            doublejump = false;

            x2 += Time.deltaTime;
            if (x2 > .1 && once2)
            {
                amountToMove.y += 5;
                once2 = false;
            }
        }
		
			
				if(Input.GetKey(KeyCode.W))
				{
			
			if (doublejump == false) {
				x1 += Time.deltaTime;
				if (x1 > .35 && once)
				{
					amountToMove.y += 8;
					once = false;
				}
			}

			isheld = true;
		}
        // The diddouble reset is tested before the didjump one, so releasing after a second jump
        // disarms rather than re-arms.
        if (Input.GetKeyUp(KeyCode.W) && diddouble)
        {
			diddouble =false;
			isheld = false;
			doublejump = false;
			once = true;
			once2 = true;
			x1=0;
			x2=0;
        }
        if (Input.GetKeyUp(KeyCode.W) && didjump)
		{
			didjump = false;
			doublejump = true;
			once = true;
			once2 = true;
			x1 = 0;
			x2 = 0;
		}
        // GetKeyDown is true only on the frame W goes down, so holding W cannot jump again on
        // landing.
        if ((Input.GetKeyDown(KeyCode.W)) && playerPhysics.grounded) {
			didjump = true;
			dojump ();
			accessSFtest.dojump1 = true;


        }
		amountToMove.x = currentSpeed;
		// amountToMove is a velocity: gravity reduces its y each frame, and the product with
		// deltaTime below turns it into this frame's displacement.
		amountToMove.y -= gravity * Time.deltaTime;
		playerPhysics.Move(amountToMove * Time.deltaTime);


	}
		
	 /// <summary>
	 /// Steps n toward target by a·deltaTime and clamps overshoot: with target 8, a 30 and dt .02,
	 /// 0 becomes .6, but 7.9 would become 8.5, flipping the sign, so 8 is returned.
	 /// </summary>
	 float IncrementTowards(float n, float target, float a){
	
		if (n == target) {
			return n;		
				}
		else {
			float dir = Mathf.Sign(target - n);
			n += a * Time.deltaTime * dir;
			return (dir == Mathf.Sign(target - n))? n: target;
		}
	}
}
