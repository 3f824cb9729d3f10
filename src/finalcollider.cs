/*
 * When the player's trigger meets an object named debris or rock, it pushes the box body by (-500,
 * -500) and turns off that object's collider and renderer so it cannot trigger again.
 */
using UnityEngine;

public class finalcollider : MonoBehaviour {
	public GameObject box;
	public bool collided;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


	}
	void OnTriggerEnter2D (Collider2D other){
		if (other.gameObject.name == "debris"){
		box.rigidbody2D.AddForce(new Vector2(-500, -500));
			other.collider2D.enabled = false;
			other.renderer.enabled = false;
		}

	
	if (other.gameObject.name == "rock"){
		box.rigidbody2D.AddForce(new Vector2(-500, -500));
		other.collider2D.enabled = false;
		other.renderer.enabled = false;
		}
	}


}
