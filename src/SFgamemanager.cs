using UnityEngine;

/// <summary>
/// Holds health and two mode flags set from outside; nothing here changes them.
/// </summary>
public class SFgamemanager : MonoBehaviour {
	public float health;
	public bool isbig;
	public bool isdual;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
