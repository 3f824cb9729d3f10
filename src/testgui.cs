using UnityEngine;

/// <summary>
/// While enabled1 is true, asteroid, meteor and mini destroy their fg object.
/// </summary>
public class testgui : MonoBehaviour {
	public bool enabled1;
}
