/*
 * Moves the box sideways from keyboard input each frame and turns it to face the pressed
 * direction. Update reads A and D, then updatemove builds movement from speed and direction, and
 * move scales it by frame time and applies it.
 */
using UnityEngine;

public class Oplayerscroll : MonoBehaviour {
	public GameObject box;
	public Vector2 speed = new Vector2(2, 2);
	public Vector2 direction = new Vector2(1, 0);
	public Vector3 movement; 
	public float speed4 = 2;
	public bool ishit;
	public float bt = .6f;
	public bool hit;
	public float timenumber4 = 1;
	public float number4 = 1;
	public double charge;
	public float timesc;
	public float xxx;
	public float forwardinput;
	public float backinput;
	public float ft;
	public bool facingleft;
	public float neg;
	
	
	 void updatemove()
	{
		movement.x = speed.x * direction.x;
		movement.y = speed.y * direction.y;	
	}
	void move()
	{
		movement *= Time.deltaTime;
		box.transform.Translate(movement);
	}
	void Update()
	{
		if(Input.GetKeyDown(KeyCode.A))
		{
			// Rotating 180 degrees about Y flips the box's local x axis, so the local-space
			// Translate in move carries it left even though direction.x stays positive.
			if(!facingleft)
			box.transform.Rotate(0, 180, 0);
			facingleft = true;
		}
		if(Input.GetKeyDown(KeyCode.D))
		{
			if(facingleft)
				box.transform.Rotate(0, 180, 0);
			facingleft = false;
		}
		
		
		if(Input.GetKey(KeyCode.A))
		{
			speed.x = 3;
			
		}
		
		
		if(Input.GetKey(KeyCode.D))
		{
			speed.x = 3;
		}
		if(!Input.GetKey(KeyCode.D) && !Input.GetKey(KeyCode.A))
		{
			speed.x = 0;
		}
		updatemove();
		move();
		
		
		
	}
}
