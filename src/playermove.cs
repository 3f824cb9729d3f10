/*
 * Moves the box right at 7 units per second and speeds it up while S is held.
 */
using UnityEngine;

public class playermove: MonoBehaviour {
	public GameObject box;
	
	public  Vector2 speed = new Vector2(1, 2);
	public Vector2 direction = new Vector2(1, 0);
	public float sp;
	// Use this for initialization
	void Start () 
	{
		sp = 7;
		speed.x = 7;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		// Holding S raises sp by 10 per second, so it goes from 7 to 12 after half a second. On
		// release, speed drops back to 7 at once while sp decays.
		if(Input.GetKey(KeyCode.S)&&!Input.GetKey(KeyCode.A))
		{
			speed.x = sp;
			sp = sp + Time.deltaTime*10;
		}
			
		if(!Input.GetKey(KeyCode.S))
		{
			speed.x = 7;	
			if(sp>7)
				sp = sp - Time.deltaTime*10;
				
		}
		Vector3 movement = new Vector3(
			speed.x * direction.x,
			speed.y * direction.y,
			0);
		movement *= Time.deltaTime;
		box.transform.Translate(movement);
		
	}
}
