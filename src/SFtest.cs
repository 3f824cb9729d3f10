using UnityEngine;

/// <summary>
/// Plays the jump when PlayerController sets dojump1 on the W key; SFtouchanimate does the same for touches.
/// </summary>
public class SFtest : MonoBehaviour {
	public bool dojump1;

	void Update () {
		if (dojump1) {
			animation.Stop ("newroll");
			animation.Stop ("newrun");
			animation.Blend ("jump");
			animation.CrossFadeQueued ("newrun");
			dojump1 = false;
		}
	}
}
