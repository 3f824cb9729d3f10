/*
 * Runs the same touch menu as mainmenu with fewer objects: Start resets the per-launch flags, and
 * Update seeds default save values on a first run and handles the first touch. It has no tutorial
 * object and only hides the mastery button when a level is chosen. Only the three level buttons
 * hide the menu and show loading1 before loading finalsimple; upgrades, mastery, credits and
 * tutorial load their scenes at once.
 */
using UnityEngine;

public class newmenu : MonoBehaviour {

	public GameObject level1;
	public GameObject level2;
	public GameObject level3;
	public GameObject loading1;
	public GameObject upgrade;
	public GameObject play;
	public GameObject mastery;
	public bool switchon;
	public bool didswitch;
	public bool togglefirsttime;

	public int newint;
	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("bannercount", 0);
		if(PlayerPrefs.GetInt("callinter") ==1) {
			PlayerPrefs.SetInt ("callinter", 2);
		}
		// switchon is not reset here, so it starts with the value set on the component.
		didswitch = false;

		//music is turned off
		PlayerPrefs.SetInt("music", 0);
		
		//somewhat-hack for music
		PlayerPrefs.SetInt("doplay", 1);
	}
	
	// Update is called once per frame
	void Update () {

	
		//for masteries
		
		newint = PlayerPrefs.GetInt ("activatemastery");
		
		// Once deathcount reaches 10, activatemastery is forced back to 0 every frame.
		if(PlayerPrefs.GetInt ("deathcount") >= 10) {
			//then it shouldn't be able to be activated
			PlayerPrefs.SetInt ("activatemastery", 0);
		}
		
		
		if(togglefirsttime) {
			PlayerPrefs.SetInt ("firsttime", 0);
		}
		
		// Runs when firsttime is anything but 1, including when the key is missing. It writes the
		// same defaults as mainmenu and sets firsttime to 1 so the block does not repeat, unless
		// togglefirsttime clears it again each frame.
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
		
		
		
		if(Input.touchCount>0) {
			Touch myTouch = Input.GetTouch(0);
			
			// Releasing on play flips switchon; didswitch keeps the second branch from flipping it
			// straight back within one pass and is cleared afterwards.
			if(myTouch.phase == TouchPhase.Ended) {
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
					
					// Pressing and dragging act on the switchon value from before this tap's
					// release, so successive taps alternate between showing and hiding the level
					// buttons.
					if(touchRay.collider.name == "play") {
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
						
						Application.LoadLevel("finalupgrademenu");
					}
					
					// The three level buttons differ only in the levelselect value they save
					// before loading finalsimple.
					if(touchRay.collider.name == "1") {
						
						loading1.SetActive(true);
						play.SetActive(false);
						level1.SetActive(false);
						level2.SetActive(false);
						level3.SetActive(false);
						upgrade.SetActive(false);
						mastery.SetActive(false);
						PlayerPrefs.SetInt ("levelselect", 1);
						Application.LoadLevel("finalsimple");
					}
					
					if(touchRay.collider.name == "2") {
						
						PlayerPrefs.SetInt ("levelselect", 2);
						loading1.SetActive(true);
						play.SetActive(false);
						level1.SetActive(false);
						level2.SetActive(false);
						level3.SetActive(false);
						upgrade.SetActive(false);
						mastery.SetActive(false);
						Application.LoadLevel("finalsimple");
					}
					
					if(touchRay.collider.name == "3") {
						
						PlayerPrefs.SetInt ("levelselect", 3);
						loading1.SetActive(true);
						play.SetActive(false);
						level1.SetActive(false);
						level2.SetActive(false);
						level3.SetActive(false);
						upgrade.SetActive(false);
						mastery.SetActive(false);
						Application.LoadLevel("finalsimple");
					}
					
					if(touchRay.collider.name == "mastery") {
						
						Application.LoadLevel("sell123");
					}
					
					if(touchRay.collider.name == "credits") {
						
						Application.LoadLevel("credits");
					}
					
					if(touchRay.collider.name == "tutorial") {
						
						Application.LoadLevel("tutorial123");
					}
					
				}
				
			}
			
		}
		
	}
}
