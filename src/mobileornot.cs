/*
 * Switches between touch and keyboard control every frame: with ismobile set, touchanimate and
 * playerscroll are enabled and Oplayerscroll and test are disabled, and the reverse otherwise.
 */
using UnityEngine;

public class mobileornot : MonoBehaviour {
	public GameObject skele;
	public GameObject playa;
	public bool ismobile;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Because this runs every frame, changing ismobile at runtime takes effect on the next
		// frame.
		if(ismobile == true){
			skele.GetComponent<touchanimate>().enabled = true;
			playa.GetComponent<playerscroll>().enabled = true;
			playa.GetComponent<Oplayerscroll>().enabled = false;
			skele.GetComponent<test>().enabled = false;
		}
		if(ismobile == false){
			skele.GetComponent<touchanimate>().enabled = false;
			playa.GetComponent<playerscroll>().enabled = false;
			playa.GetComponent<Oplayerscroll>().enabled = true;
			skele.GetComponent<test>().enabled = true;
		}
	}
}
