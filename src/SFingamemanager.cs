using UnityEngine;

/// <summary>
/// In-game state of the SF scene: secondlifetimer counts down to the start, which Countdown shows,
/// and isgame is true once it reaches 0, from then on for the rest of the scene.
/// </summary>
public class SFingamemanager : MonoBehaviour {
	public bool isgame;
	public float secondlifetimer;

	// Update is called once per frame
	void Update () {
		if (!isgame) {
			secondlifetimer -= Time.deltaTime;
			if (secondlifetimer <= 0) {
				secondlifetimer = 0;
				isgame = true;
			}
		}
	}
}
