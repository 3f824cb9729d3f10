using UnityEngine;

public class jumpsound : MonoBehaviour {

	public AudioClip mySound;
	public GameObject player;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		audio.clip = mySound;
		
		PlayerController playerscript = player.GetComponent<PlayerController>();
		
		// The flag is cleared after playing, so each request plays the clip once.
		if(playerscript.playsound) {
			playatk();
			playerscript.playsound = false;
		}
	}
	
	void playatk() {
		audio.Play();
	}
}
