/*
 * Shows a star count and a growing multiplier. Whenever the shared incbool2 flag on bigone2 is
 * set, the count rises by one and the flag is cleared, so each raise counts once.
 */
using UnityEngine;


public class SFstars : MonoBehaviour
{
	
	public 	ParticleSystem pS;
	public float multi;
	
	public 	int starscore1;
	public	bool incbool;
	public	bool incbool2;
	
	public float timer;
	
	public GameObject bigone2;
	
	SFaccessmediums accessbigone2;
	
	public 	GameObject multiplier;
	
	public	float multipliervalue;
	
	public bool isgame;
	
	public GameObject manager;
	// Use this for initialization
	void Start ()
	{
		// Start's own UpdateScore call makes the displayed count begin at 1, not 0.
		starscore1 = 0;
	
		accessbigone2 = bigone2.GetComponent<SFaccessmediums>();
		
		UpdateScore();
		
		multipliervalue = 1.0f;
	}
	
	void UpdateScore()
	{
		starscore1++;
		GetComponent<TextMesh>().text = starscore1.ToString();
		
		accessbigone2.incbool2 = false;
		
		pS.Play();
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		SFingamemanager accessmanager = manager.GetComponent<SFingamemanager>();
		
		
		accessbigone2 = bigone2.GetComponent<SFaccessmediums>();
		
		incbool2 = accessbigone2.incbool2;
		
		if(accessmanager.isgame)
			{
				// Grows by one per minute of play, so after 60 seconds it reads x 2.0.
				multipliervalue+= Time.deltaTime/60.0f;
			}
		
		multiplier.GetComponent<TextMesh>().text = "x " +multipliervalue.ToString("f1") ;
		
		if(incbool2){
			UpdateScore();
		}
	}
}
