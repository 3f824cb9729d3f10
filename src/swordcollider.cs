/*
 * When this trigger touches an object named medium3 or mini1, sets test on the camera's
 * RandomShake, which is looked up every Update, and plays pS.
 */
using UnityEngine;

public class swordcollider : MonoBehaviour 
{
	
	public ParticleSystem pS;
	private RandomShake accesstheshake;
	public GameObject cam;
	
	void Start() 
	{
	
	}

	void Update() 
	{
		accesstheshake = cam.GetComponent<RandomShake>();
	}
	
	void OnTriggerEnter2D (Collider2D other)
	{
		
		if(other.gameObject.name == "medium3") 
		{

			accesstheshake.test = true;
			pS.Play();
		}
		
		if(other.gameObject.name == "mini1") 
		{

			accesstheshake.test = true;
			pS.Play();
		}
		}

}
