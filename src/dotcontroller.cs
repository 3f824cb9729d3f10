/*
 * Mirrors the saved upgrade levels as rows of three dots, polling PlayerPrefs every frame so that
 * changes made elsewhere show up without a scene reload. Each row lights more dots as its level
 * rises. A value that matches no branch leaves that row as it was, and this includes the 0 that
 * GetInt returns for a key never saved.
 */
using UnityEngine;

public class dotcontroller : MonoBehaviour {

	/// <summary>
	/// In every row, dot1 lights first and dot3 lights last.
	/// </summary>
	public GameObject healthdot1;
	public GameObject healthdot2;
	public GameObject healthdot3;
	public GameObject lengthdot1;
	public GameObject lengthdot2;
	public GameObject lengthdot3;
	public GameObject strdot1;
	public GameObject strdot2;
	public GameObject strdot3;
	public GameObject redot1;
	public GameObject redot2;
	public GameObject redot3;

	public GameObject dualdot;

	// Use this for initialization
	void Start () {
		 
	}
	
	// Update is called once per frame
	void Update () {
	
		if(PlayerPrefs.GetInt ("healthlvl") == 1) {
			healthdot1.SetActive(false);
			healthdot2.SetActive(false);
			healthdot3.SetActive(false);
		}

		if(PlayerPrefs.GetInt ("healthlvl") == 2) {
			healthdot1.SetActive(true);
			healthdot2.SetActive(false);
			healthdot3.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("healthlvl") == 3) {
			healthdot1.SetActive(true);
			healthdot2.SetActive(true);
			healthdot3.SetActive(false);
			
		}
		
		if(PlayerPrefs.GetInt ("healthlvl") == 4) {
			healthdot1.SetActive(true);
			healthdot2.SetActive(true);
			healthdot3.SetActive(true);
			
		}












		// For length, level n lights n dots and 3 is the top level, whereas the health, str and re
		// rows light n−1 dots and top out at 4.
		if(PlayerPrefs.GetInt ("lengthlvl") == 1) {
			lengthdot1.SetActive(true);
			lengthdot2.SetActive(false);
			lengthdot3.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("lengthlvl") == 2) {
			lengthdot1.SetActive(true);
			lengthdot2.SetActive(true);
			lengthdot3.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("lengthlvl") == 3) {
			lengthdot1.SetActive(true);
			lengthdot2.SetActive(true);
			lengthdot3.SetActive(true);
			
		}













		if(PlayerPrefs.GetInt ("strlvl") == 1) {
			strdot1.SetActive(false);
			strdot2.SetActive(false);
			strdot3.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("strlvl") == 2) {
			strdot1.SetActive(true);
			strdot2.SetActive(false);
			strdot3.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("strlvl") == 3) {
			strdot1.SetActive(true);
			strdot2.SetActive(true);
			strdot3.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("strlvl") == 4) {
			strdot1.SetActive(true);
			strdot2.SetActive(true);
			strdot3.SetActive(true);
		}


		if(PlayerPrefs.GetInt ("relvl") == 1) {
			redot1.SetActive(false);
			redot2.SetActive(false);
			redot3.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("relvl") == 2) {
			redot1.SetActive(true);
			redot2.SetActive(false);
			redot3.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("relvl") == 3) {
			redot1.SetActive(true);
			redot2.SetActive(true);
			redot3.SetActive(false);
		}
		if(PlayerPrefs.GetInt ("relvl") == 4) {
			redot1.SetActive(true);
			redot2.SetActive(true);
			redot3.SetActive(true);
		}

		// This method only ever switches dualdot on; when isdual is not 1, its active state stays
		// as set in the scene.
		if(PlayerPrefs.GetInt("isdual") == 1) {
			dualdot.SetActive(true);
		}

	}
}
