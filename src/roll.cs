using UnityEngine;

public class roll : MonoBehaviour{
	public Animator anim;
	// Use this for initialization
	void Start (){
		anim = GetComponent<Animator>();
		anim.SetBool("roll", false);
	
	}
	
	// Update is called once per frame
	void Update () {
		// The roll parameter stays true while k is held and is cleared when k is released.
		if(Input.GetKey("k")){
			
			anim.SetBool("roll", true);
		}else if(Input.GetKeyUp("k")){
			anim.SetBool("roll", false);
		}

	}
	
}
