/*
 * Each frame reads four saved levels from PlayerPrefs (healthlvl, lengthlvl, strlvl and relvl) and
 * writes a fixed pair of strings for that level into two TextMesh objects. The highest level of
 * each shows "MAX" on both. Any level without a branch, including 0 for an unset key, leaves the
 * text as it was.
 */
using UnityEngine;

public class prices : MonoBehaviour
{
		/// <summary>
		/// Assigned in the inspector; each of these objects must carry a TextMesh, since its text
		/// is set every frame.
		/// </summary>
		public GameObject hpprice;
		public GameObject hpprice1;
		public GameObject strprice;
		public GameObject strprice1;
		public GameObject lengthprice;
		public GameObject lengthprice1;
		public GameObject reprice;
		public GameObject reprice1;

		// Use this for initialization
		void Start ()
		{

		}
	
		// Update is called once per frame
		void Update ()
		{

		// The value is read again for each comparison; since the tests are exact, at most one
		// branch per upgrade runs.
		if (PlayerPrefs.GetInt ("healthlvl") == 1) {
			hpprice.GetComponent<TextMesh> ().text = "0.99";
			hpprice1.GetComponent<TextMesh> ().text = "300";
		}

		if (PlayerPrefs.GetInt ("healthlvl") == 2) {
			hpprice.GetComponent<TextMesh> ().text = "2.99";
			hpprice1.GetComponent<TextMesh> ().text = "900";
		}

		if (PlayerPrefs.GetInt ("healthlvl") == 3) {
			hpprice.GetComponent<TextMesh> ().text = "4.99";
			hpprice1.GetComponent<TextMesh> ().text = "1350";
		}

		if (PlayerPrefs.GetInt ("healthlvl") == 4) {
			hpprice.GetComponent<TextMesh> ().text = "MAX";
			hpprice1.GetComponent<TextMesh> ().text = "MAX";
		}

		//length


		
		if (PlayerPrefs.GetInt ("lengthlvl") == 1) {
			lengthprice.GetComponent<TextMesh> ().text = "2.99";
			lengthprice1.GetComponent<TextMesh> ().text = "600";
		}
		
		// Length has only three levels, so it reaches MAX one level sooner than the other three.
		if (PlayerPrefs.GetInt ("lengthlvl") == 2) {
			lengthprice.GetComponent<TextMesh> ().text = "4.99";
			lengthprice1.GetComponent<TextMesh> ().text = "1350";
		}
		
		if (PlayerPrefs.GetInt ("lengthlvl") == 3) {
			lengthprice.GetComponent<TextMesh> ().text = "MAX";
			lengthprice1.GetComponent<TextMesh> ().text = "MAX";
		}

	//strengthprice


		
		if (PlayerPrefs.GetInt ("strlvl") == 1) {
			strprice.GetComponent<TextMesh> ().text = "1.99";
			strprice1.GetComponent<TextMesh> ().text = "300";
		}
		
		if (PlayerPrefs.GetInt ("strlvl") == 2) {
			strprice.GetComponent<TextMesh> ().text = "4.99";
			strprice1.GetComponent<TextMesh> ().text = "1350";
		}
		
		if (PlayerPrefs.GetInt ("strlvl") == 3) {
			// Level 3 of strength shows the same pair of strings as level 3 of revival.
			strprice.GetComponent<TextMesh> ().text = "9.99";
			strprice1.GetComponent<TextMesh> ().text = "2000";
		}
		
		if (PlayerPrefs.GetInt ("strlvl") == 4) {
			strprice.GetComponent<TextMesh> ().text = "MAX";
			strprice1.GetComponent<TextMesh> ().text = "MAX";
		}


	//revival pricing
		
		if (PlayerPrefs.GetInt ("relvl") == 1) {
			reprice.GetComponent<TextMesh> ().text = "2.99";
			reprice1.GetComponent<TextMesh> ().text = "450";
		}
		
		if (PlayerPrefs.GetInt ("relvl") == 2) {
			reprice.GetComponent<TextMesh> ().text = "4.99";
			reprice1.GetComponent<TextMesh> ().text = "1350";
		}
		
		if (PlayerPrefs.GetInt ("relvl") == 3) {
			reprice.GetComponent<TextMesh> ().text = "9.99";
			reprice1.GetComponent<TextMesh> ().text = "2000";
		}
		
		if (PlayerPrefs.GetInt ("relvl") == 4) {
			// The display reflects whatever level is stored; raising the saved level elsewhere
			// updates these texts on the next frame.
			reprice.GetComponent<TextMesh> ().text = "MAX";
			reprice1.GetComponent<TextMesh> ().text = "MAX";
		}
		}
}
