/*
 * While the camera named "cam" renders this object, moves box on each such frame and counts only
 * those frames' time: rightward at x-speed 6 for three seconds, then left and down.
 */
using UnityEngine;

public class projectile : MonoBehaviour 
{
	public GameObject box;
	
	public Vector2 speed = new Vector2(1,2);
	public Vector2 direction = new Vector2(-1,0);
	
	public bool visible = false;
	public float time = 0f;
	
	void OnWillRenderObject()
	{
		if(Camera.current.name == "cam")
		{
			visible = true;
			time += Time.deltaTime;
			speed.x = 7;
			direction.x = 1;
			if(time < 3f) {
				speed.x = 6f;
				direction.x = 1f;
			}
			if(time > 3f)
			{
				direction.x = -1f;
				direction.y = -5f;
			}
			Vector3 movement = new Vector3(speed.x * direction.x,speed.y * direction.y,0);
			movement *= Time.deltaTime;
			box.transform.Translate(movement);
		}
	}
}
