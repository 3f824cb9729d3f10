using UnityEngine;


public class SFscore : MonoBehaviour
{
	
	public	bool	isgame;
		
	public GameObject manager;
	
	public float timer;
	
	// Use this for initialization
	void Start ()
	{
		isgame = true;
	}
	
	// Update is called once per frame
	void Update ()
	{
		SFingamemanager accessmanager = manager.GetComponent<SFingamemanager>();
		
		if(accessmanager.isgame)
		{
			// The clock advances only while the manager reports a running game.
			timer += Time.deltaTime;
		}
		
		// Shown with two decimals, e.g. "12.35".
		GetComponent<TextMesh>().text = timer.ToString("f2");
	}
}
