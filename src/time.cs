using UnityEngine;

public class time : MonoBehaviour 
{
	
	public bool timeon;
	
	public GameObject back1;

	void Update() 
	{
		
		bullettime reffbullettime = back1.GetComponent<bullettime>();
	
		timeon = reffbullettime.timeon;
	
		// Only one of these two branches runs, so timeScale is 0.3 or 1 unless B is held below.
		if(timeon)
		{
			
			Time.timeScale = 0.3f;
		}
		
		if(!timeon)
			Time.timeScale = 1f;
		// B is checked last, so holding it ends the frame at 0.2.
		if(Input.GetKey(KeyCode.B))
		{
			Time.timeScale = 0.2f;
		}
	}
	
}
