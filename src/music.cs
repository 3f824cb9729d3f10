using UnityEngine;

public class music : MonoBehaviour {
	
	public Object[] myMusic;
	
	public GameObject manager;
	
	public bool reset; //toggle this after dying/winning
	
	// Use this for initialization
	void Start () {
		audio.clip = myMusic[Random.Range(0, myMusic.Length)] as AudioClip;
		

	}
	
	// Update is called once per frame
	void Update () {
		if(reset) {
			PlayerPrefs.SetInt ("doplay", 1);
		}
		
		
		if(PlayerPrefs.GetInt("music") == 1 && PlayerPrefs.GetInt ("doplay") == 1) {
			audio.Play();
			
			 PlayerPrefs.SetInt ("doplay", 0);
			
		}
		
		if(PlayerPrefs.GetInt("music") == 0) {
			audio.Pause ();
		}
		
		
	}
}
