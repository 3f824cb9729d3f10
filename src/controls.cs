using UnityEngine;

/// <summary>
/// Input values that Otime copies each frame as forwardinput and backinput.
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
	
}
