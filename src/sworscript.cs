using UnityEngine;

/// <summary>
/// Plays the "ss" clip every frame V is held, so the clip restarts from the player's input each
/// frame rather than only on the key press.
/// </summary>
public class sworscript : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetKey(KeyCode.V))
						{
						animation.Play("ss");
		}
}
}
