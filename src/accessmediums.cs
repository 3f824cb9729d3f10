using UnityEngine;

/// <summary>
/// Shared holder read and written by every mediums hazard; endgame is reset by each one in Start.
/// </summary>
public class accessmediums : MonoBehaviour {
	public float numhp;
	public bool hitplayer;
	public bool endgame;
	public float increment;
	public bool incbool2;


	public float standardx;
	public float standardy;
	public float standardslicestr;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
}
