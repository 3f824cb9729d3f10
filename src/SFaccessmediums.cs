/*
 * Holds values shared with other scripts and turns hit flags into time effects and saved counters.
 * Each frame it applies gamespeed as timeScale unless a slowdown is running, picks a number from
 * 20 to 49 once and saves it, and counts each newhit into "hitcount" with a brief pause at
 * timeScale 0.1. When the saved count equals that number, it sets "activatepresents".
 */
using UnityEngine;
using System.Collections;

public class SFaccessmediums : MonoBehaviour {

	// Use this for initialization
	public bool newhit;
	public float numhp;
	public bool hitplayer;
	public bool endgame;
	public float increment;
	public bool incbool2;
	public float standardx;
	public float standardy;
	public float standardslicestr;
	public float realtimer;
	public bool thesell;
	public bool midhit;
	public int hitcounter;
	public int randomint;
	public bool activatepresent;
	public bool playsound;
	public bool screenflash;
	public float gamespeed;
	public bool playsound2;

	void Start () {
	
	}

	IEnumerator LongHitSlowdown(){

	
		midhit = true;
		Time.timeScale = .1f;
		// WaitForSeconds runs on scaled time, so at timeScale .1 this .06 s wait lasts about .6
		// real seconds.
		yield return new WaitForSeconds(.06f);
		Time.timeScale = 1;
		midhit = false;
	}

	IEnumerator HitSlowdown(){

		midhit = true;
		Time.timeScale = .1f;
		yield return new WaitForSeconds(.02f);
		Time.timeScale = 1;
		midhit = false;

	}

	// Update is called once per frame
	void Update () {


		// Set every frame except during a slowdown, which midhit marks.
		if (!midhit) Time.timeScale = gamespeed;
		// GetInt returns 0 for a key that was never saved, so the pick happens on the first frame
		// with no stored flag.
		if (PlayerPrefs.GetInt("getrandom") == 0){
			
			randomint = Random.Range (20, 50);
			PlayerPrefs.SetInt ("randomint", randomint);
			PlayerPrefs.SetInt ("getrandom", 1);
		}


		if (newhit == true){

			playsound = true;
			StartCoroutine(HitSlowdown ());
			PlayerPrefs.SetInt("hitcount", PlayerPrefs.GetInt("hitcount") + 1);
			newhit = false;
		
		
		}

		if (PlayerPrefs.GetInt("randomint") == PlayerPrefs.GetInt("hitcount"))
		{
			
			PlayerPrefs.SetInt ("activatepresents", 1);
		}




}
}
