/*
 * Drives the touch-based main menu. Start resets per-launch PlayerPrefs flags, and each frame
 * Update sets the mastery button's visibility, seeds default save values on a first run and reads
 * the first touch. A tap on play toggles the three level buttons. A press on another named button
 * loads its scene; for the level buttons it first records levelselect, and for most buttons it
 * hides the menu and shows the loading object. All state shared with other scenes lives in
 * PlayerPrefs keys.
 */
using UnityEngine;

public class mainmenu : MonoBehaviour {

	public GameObject level1;
	public GameObject level2;
	public GameObject level3;
	public GameObject tutorial;
	public GameObject loading1;
	public GameObject upgrade;
	public GameObject play;
	public GameObject mastery;
	public bool switchon;
	public bool didswitch;
	public bool togglefirsttime;

	public int newint;

	public bool sound1;
	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("bannercount", 0);
		// Each time the menu starts, a callinter of 1 is moved on to 2; other values are left
		// alone.
		if(PlayerPrefs.GetInt("callinter") ==1) {
			PlayerPrefs.SetInt ("callinter", 2);
		}
		switchon = false;
		level1.SetActive(false);
		level2.SetActive(false);
		level3.SetActive(false);
		play.SetActive(true);
		upgrade.SetActive(true);
		loading1.SetActive(false);
		tutorial.SetActive(true);
		didswitch = false;

		//music is turned off, music2 is turned on
		PlayerPrefs.SetInt("music2", 1);
		PlayerPrefs.SetInt("music", 0);
		
		//somewhat-hack for music
		PlayerPrefs.SetInt("doplay", 1);
		PlayerPrefs.SetInt ("doplay2", 1);
	}
	
	// Update is called once per frame
	void Update () {

	
		//for masteries
		
		newint = PlayerPrefs.GetInt ("activatemastery");
		// These three checks run in order, so an activatesell of 1 hides the button even when
		// activatemastery is 1.
		if(PlayerPrefs.GetInt ("activatemastery") == 0)	{
			mastery.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("activatesell") == 1) {
			mastery.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("activatemastery") == 1 && PlayerPrefs.GetInt ("activatesell") != 1) {
			mastery.SetActive(true);
		}
		// This runs after the visibility checks, so the button disappears on the next frame rather
		// than this one.
		if(PlayerPrefs.GetInt ("deathcount") >= 10) {
			//then it shouldn't be able to be activated
			PlayerPrefs.SetInt ("activatemastery", 0);
		}
		
		
		// While togglefirsttime is set, firsttime is cleared every frame, so the default block
		// below rewrites the save every frame.
		if(togglefirsttime) {
			PlayerPrefs.SetInt ("firsttime", 0);
		}
		
		// This is also true when firsttime was never saved, since GetInt then returns 0; setting
		// firsttime to 1 inside the block makes it run once per save.
		if(PlayerPrefs.GetInt ("firsttime") != 1) {
			PlayerPrefs.SetInt ("standardx", 150);
			PlayerPrefs.SetInt ("standardy", 150);
			PlayerPrefs.SetInt ("isbig", 0);
			PlayerPrefs.SetInt("isbig2", 0);
			PlayerPrefs.SetInt ("isdual", 0);
			PlayerPrefs.SetInt ("lengthlvl", 1);
			PlayerPrefs.SetInt ("strlvl", 1);
			PlayerPrefs.SetInt ("relvl", 1);
			PlayerPrefs.SetInt ("healthlvl", 1);
			PlayerPrefs.SetInt ("health", 2);
			PlayerPrefs.SetFloat ("charge", 2.000f);
			
			PlayerPrefs.SetInt ("firsttime", 1);
			PlayerPrefs.SetInt ("rateoff", 0);
			PlayerPrefs.SetInt ("deathcount", 0);
			PlayerPrefs.SetInt ("activatemastery", 0);
			PlayerPrefs.SetInt ("mastery", 0);
			PlayerPrefs.SetInt ("levelselect", 0);
			
			PlayerPrefs.SetInt ("playinter", 0);
			
			PlayerPrefs.SetInt ("hitcount", 0);
			
			
		}
		
		
		
		//old menu:
		
		if(Input.touchCount>0) {
			Touch myTouch = Input.GetTouch(0);
			
			// Releasing on play flips switchon, and didswitch stops the second check from undoing
			// the first in the same pass. With switchon true, the first block sets it to false and
			// didswitch to true, so the second block is skipped; didswitch is then cleared for the
			// next release.
			if(myTouch.phase == TouchPhase.Ended) {
				// A zero direction makes the cast test only the collider under the touch point.
				RaycastHit2D touchRay = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(myTouch.position), Vector2.zero);
				
				if(touchRay){
					if(touchRay.collider.name == "play") {
						//if at the start, state is off
						if(switchon) {
							if(!didswitch) {
								switchon = false;
								didswitch = true;
							}
						}
						if(!switchon) {
							if(!didswitch) {
								switchon = true;
							}
							
						}
						didswitch = false;
					}
				}
			}
			if(myTouch.phase == TouchPhase.Began || myTouch.phase == TouchPhase.Moved) {
				RaycastHit2D touchRay = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(myTouch.position), Vector2.zero);
				
				if(touchRay) {
					
					if(touchRay.collider.name == "play") {
						sound1 = true;
						
						// Pressing play acts before its release flips switchon. The first tap
						// shows the level buttons while switchon is false, and its release sets
						// switchon to true; the second tap hides them, and its release sets
						// switchon back to false.
						if(!switchon) {
							level1.SetActive(true);
							level2.SetActive(true);
							level3.SetActive(true);
							
						}
						if(switchon) {
							level1.SetActive(false);
							level2.SetActive(false);
							level3.SetActive(false);
						}
					}
					
					if(touchRay.collider.name == "upgrades") {
						sound1 = true;
						
						loading1.SetActive(true);
						play.SetActive(false);
						level1.SetActive(false);
						level2.SetActive(false);
						level3.SetActive(false);
						tutorial.SetActive(false);
						upgrade.SetActive(false);
						mastery.SetActive(false);
						Application.LoadLevel("finalupgrademenu");
						
					}
					
					
					
					// The three level buttons differ only in the levelselect value they save; all
					// of them load finalsimple.
					if(touchRay.collider.name == "1") {
						
						sound1 = true;
						loading1.SetActive(true);
						play.SetActive(false);
						level1.SetActive(false);
						level2.SetActive(false);
						level3.SetActive(false);
						tutorial.SetActive(false);
						upgrade.SetActive(false);
						mastery.SetActive(false);
						PlayerPrefs.SetInt ("levelselect", 1);
						Application.LoadLevel("finalsimple");
						
						
					}
					
					if(touchRay.collider.name == "2") {
						
						sound1 = true;
						PlayerPrefs.SetInt ("levelselect", 2);
						loading1.SetActive(true);
						play.SetActive(false);
						level1.SetActive(false);
						level2.SetActive(false);
						level3.SetActive(false);
						tutorial.SetActive(false);
						upgrade.SetActive(false);
						mastery.SetActive(false);
						Application.LoadLevel("finalsimple");
						
						
					}
					
					if(touchRay.collider.name == "3") {
						
						sound1 = true;
						PlayerPrefs.SetInt ("levelselect", 3);
						loading1.SetActive(true);
						play.SetActive(false);
						level1.SetActive(false);
						level2.SetActive(false);
						level3.SetActive(false);
						tutorial.SetActive(false);
						upgrade.SetActive(false);
						mastery.SetActive(false);
						Application.LoadLevel("finalsimple");
						
					}
					
					if(touchRay.collider.name == "mastery") {
						
						sound1 = true;
						Application.LoadLevel("sell123");
						
					}
					
					if(touchRay.collider.name == "credits") {
						
						sound1 = true;
						Application.LoadLevel("credits");
						
					}
					
					if(touchRay.collider.name == "tutorial") {
						
						sound1 = true;
						loading1.SetActive(true);
						play.SetActive(false);
						level1.SetActive(false);
						level2.SetActive(false);
						level3.SetActive(false);
						tutorial.SetActive(false);
						upgrade.SetActive(false);
						mastery.SetActive(false);
						Application.LoadLevel("tutorial123");
						
					}
					
					
					
				}
				
				
				
				
				
				
				
			}
			
			
			
			
			
		}
		
		
		
	}
}
