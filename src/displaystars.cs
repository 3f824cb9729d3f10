using UnityEngine;

public class displaystars : MonoBehaviour {

	public GameObject stars; 
	public int starscore;
	public float multipliervalue;
	public float starscore1;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		SFstars star = stars.GetComponent<SFstars>();
		starscore = star.starscore1;
		multipliervalue = star.multipliervalue;
		// Shown score is stars times the multiplier, rounded down: 7 stars at 1.5 shows 10.
		starscore1 = multipliervalue * starscore;
		starscore = Mathf.FloorToInt (starscore1);
		GetComponent<TextMesh>().text = "" + starscore;

	}
}
