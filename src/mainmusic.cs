using UnityEngine;

public class mainmusic : MonoBehaviour {
	public AudioClip mySound;
	public bool soundon;

	// Use this for initialization
	void Start () {
		soundon = true;
	}
	
	// Update is called once per frame
	void Update () {
		// The clip is reassigned every frame, but soundon limits playback to a single Play call
		// after Start.
		audio.clip = mySound;
		if (soundon) {			
			soundon = false;
			playsound ();
				}
	}

	void playsound(){
		audio.Play();
	}
}
