using UnityEngine;

public class play : MonoBehaviour {
	public AudioClip mySound;
	public bool doonce;

	// Use this for initialization
	void Start () {
				doonce = true;
	
	}
	
	// Update is called once per frame
	void Update () {
	
		audio.clip = mySound;
		// Flag limits Play to the first Update; setting it true replays.
		if(doonce){
			doonce = false;
			audio.Play();
		}
	}
}
