/*
 * Each left click casts a ray forward from this object and logs the tag of the collider it hits.
 */
using UnityEngine;



public class ray : MonoBehaviour 
{
	public RaycastHit hit;
	
	void Update ()
	{
	
		if(Input.GetMouseButtonDown(0))
		{
			if(Physics.Raycast(this.transform.position, this.transform.forward, out hit)) 

			{
				Debug.Log("object clicked: "+hit.collider.tag);
				print("you clicked the text button");
			}
				
		}
	}
	
	
}
