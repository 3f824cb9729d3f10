/*
 * Moves the box left at one unit per second. The default speed (1, 2) times direction (-1, 0)
 * gives (-1, 0).
 */
using UnityEngine;

public class rockscroll : MonoBehaviour {
	
	public GameObject box;
	public  Vector2 speed = new Vector2(1, 2);
	public Vector2 direction = new Vector2(-1, 0);
	
	public float killcount = 0;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// Holding Y turns this object's renderer on, and nothing here turns it off again.
		if(Input.GetKey(KeyCode.Y))
		{
			renderer.enabled = true;
		}
		
		Vector3 movement = new Vector3(
			speed.x * direction.x,
			speed.y * direction.y,
			0);
		movement *= Time.deltaTime;
		box.transform.Translate(movement);
		
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
	}
}
