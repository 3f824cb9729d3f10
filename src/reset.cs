/*
 * While reset1 is set, every frame writes fixed values to a set of PlayerPrefs keys. Both standard
 * forces become 150, the level counters 1, health and charge 2, and starscore 10900. firsttime
 * becomes 1, and isbig, isdual, deathcount and mastery become 0.
 */
using UnityEngine;

public class reset : MonoBehaviour {

	public bool reset1;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		if (reset1) {

			PlayerPrefs.SetInt ("standardx", 150);
			PlayerPrefs.SetInt ("standardy", 150);
			PlayerPrefs.SetInt ("starscore", 10900);		
			PlayerPrefs.SetInt ("isbig", 0);
			PlayerPrefs.SetInt ("isbig2", 0);
			PlayerPrefs.SetInt ("isdual", 0);
			PlayerPrefs.SetInt ("lengthlvl", 1);
			PlayerPrefs.SetInt ("strlvl", 1);
			PlayerPrefs.SetInt ("relvl", 1);
			PlayerPrefs.SetInt ("healthlvl", 1);			
			PlayerPrefs.SetInt ("health", 2);
			PlayerPrefs.SetFloat("charge", 2f);
			PlayerPrefs.SetInt("firsttime", 1);
			PlayerPrefs.SetInt("rateoff", 0);
			PlayerPrefs.SetInt("deathcount", 0);
			PlayerPrefs.SetInt("activatemastery", 0);
			PlayerPrefs.SetInt("mastery", 0);
		

		}
	}
}
