using UnityEngine;

public class time : MonoBehaviour 
{
	
	public bool timeon;
	
	public GameObject back1;

	void Update() 
	{
		
		bullettime reffbullettime = back1.GetComponent<bullettime>() as bullettime;
	
		timeon = reffbullettime.timeon;
	
		// B alone does not stick, since the timeon checks below always set timeScale after it, to
		// 0.3 or to 1.
		if(Input.GetKey(KeyCode.B))
		{
			Time.timeScale = 0.2f;
		}
		// Only one of these two branches runs, so timeScale ends each frame at 0.3 or at 1.
		if(timeon)
		{
			
			Time.timeScale = 0.3f;
		}
		
		if(!timeon)
			Time.timeScale = 1f;
	}
	
}
