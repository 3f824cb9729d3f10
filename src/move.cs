using UnityEngine;

public class move : MonoBehaviour {
	Animator one;
	float speed = 1;
	void Start ()
	{
		one = GetComponent<Animator>();
	}
	void FixedUpdate () 
	{
		if(Input.GetKey(KeyCode.L)){
			speed = 2;	
		}
		// Speed is 2 while L is held and returns to 1 on release.
		if(!Input.GetKey(KeyCode.L)){
			speed = 1;	
		}
		one.SetFloat("speed", speed);	
	}
}
