/*
 * Scrolls box sideways at 3 units per second forward or back, following the movingforward and
 * movingback flags of the touchanimate on skele, and stops it when neither is set.
 */
using UnityEngine; 

 public class playerscroll : MonoBehaviour { 
 	public Vector2 speed = new Vector2(2,2);
    public float speed4 = 2f;
    public Vector2 direction = new Vector2(1, 0);
    public Vector3 movement;
    public GameObject box;
	public bool ishit;
	public bool hit;
	public double charge;
	public float bt = 0.6f;
	public float ft;
	public float timesc;
	public float xxx;
	public float forwardinput;
	public float backinput;
	public float timenumber4 = 1f;
	public float number4 = 1f;
	public bool movingback;
	public bool movingforward;
	public GameObject skele;
	void updatemove()
	{

		 //move.
		movement.x = speed.x * direction.x;
		movement.y = speed.y * direction.y;
         
	}
	
	void move()
	{
		// updatemove rebuilds movement each frame, so this scaling never compounds: at speed.x 3
		// and deltaTime 0.02, box moves 0.06.
		movement *= Time.deltaTime;
	     box.transform.Translate(movement);
	}
	
	void Update () {
		touchanimate Ltouchanimate = skele.GetComponent<touchanimate> ();
		movingback = Ltouchanimate.movingback;
		movingforward = Ltouchanimate.movingforward;
		if (movingback) {
						speed.x = -3.0f;
				}
			// Checked after movingback, so with both flags set the move is forward.
			if (movingforward) {
			speed.x = 3;
			
					}
		if (movingback == false && movingforward == false) {
				speed.x = 0;
				}

			updatemove();
			move ();
		}
	}
