/*
 * Moves a CharacterController vertically for a jump whose height depends on how long up is held.
 * Each frame it reads the inputs from the controls component on the object named hrass3.
 */
using UnityEngine;

public class newjump : MonoBehaviour
{
	public float x1;
	public float x2;
	public float hp;
	public float speed = 6.0f;
	public float jumpSpeed = 8.0f;
	public float gravity = 30.0f;
	public float forwardinput;
	public float backinput;
	Vector3 moveDirection = Vector3.zero;
	private GUITexture up;
	private GUITexture down;
	public float upinput;
	void Update()
	{
		CharacterController controller = GetComponent<CharacterController>();
		GameObject obj = GameObject.Find("hrass3");
		controls controlscript = obj.GetComponent<controls>();
		upinput = controlscript.upinput;
		forwardinput = controlscript.forwardinput;
		backinput = controlscript.backinput;
		if (controller.isGrounded)
		{
			moveDirection = new Vector3(0, 0, 0);
			moveDirection *= speed;
			gravity = 40.0f;
			if(upinput == 1)
				moveDirection.y = jumpSpeed;
		}
		// Once up has been held for more than 0.1 seconds, gravity drops from 40 to 20, so the
		// rise from jumpSpeed 8 lasts longer. Landing sets it back to 40.
		if(upinput == 1)
		{
			x1 = x1 + Time.deltaTime;
			if(x1>.1)
			{
				gravity = 20.0f;
			}
				
		}
		if(upinput == 0)
		{
			x1 = 0;	
		}

		moveDirection.y -= gravity * Time.deltaTime;
		controller.Move(moveDirection * Time.deltaTime);
		
	}
}
