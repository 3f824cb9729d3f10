using UnityEngine;

/// <summary>
/// Input values that Otime copies each frame as forwardinput and backinput: each of upinput,
/// forwardinput and backinput is 1 while a touch is on its pad ("up", "forward", "back"), else 0.
/// </summary>
public class controls : MonoBehaviour {
	private GUITexture up;
	private GUITexture down;
	private GUITexture back;
	private GUITexture forward;
	public float forwardinput;
	public float backinput;
	public float upinput;

	public controls()
			{
			}
	
	void Start () {
		up = GameObject.Find ("up").guiTexture;
		back = GameObject.Find ("back").guiTexture;
		forward = GameObject.Find ("forward").guiTexture;
	}

	void Update () {
		upinput = forwardinput = backinput = 0;
		for (int i = 0; i < Input.touchCount; ++i) {
			Vector2 p = Input.GetTouch (i).position;
			if (up.HitTest (p)) upinput = 1;
			if (forward.HitTest (p)) forwardinput = 1;
			if (back.HitTest (p)) backinput = 1;
		}
	}
}
