/*
 * Each frame, turns the player's facing from its Oplayerscroll component into xer: -1 when facing
 * left, 1 otherwise. The mini projectiles multiply their horizontal sword force by xer.
 */
using UnityEngine;

public class accessminis : MonoBehaviour {
	
	public bool endgame;

	public float setspeedx;
	public float setspeedy;
	public float increment;
	public bool incbool;
	public GameObject scorecontroller;
	public float standardx;
	public float standardy;
	public float standardslicestr;
	public GameObject playa;
	public int xer;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Oplayerscroll playascript = playa.GetComponent<Oplayerscroll>();

		if(playascript.facingleft){
			xer = -1;
		}
		if(!playascript.facingleft){
		   xer = 1;
		}

	}

	void Score()
	{}
}
