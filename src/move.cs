/*
 * Sets the Animator's speed parameter to 2 while L is held and to 1 otherwise, on every physics
 * step.
 */
using UnityEngine;

public class move : MonoBehaviour {
	Animator animator;
	float speed = 1;
	void Start ()
	{
		animator = GetComponent<Animator>();
	}
	void FixedUpdate () 
	{
		if(Input.GetKey(KeyCode.L)){
			speed = 2;	
		}
		if(!Input.GetKey(KeyCode.L)){
			speed = 1;	
		}
		animator.SetFloat("speed", speed);	
	}
}
