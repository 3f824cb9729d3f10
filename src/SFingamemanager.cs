using UnityEngine;

/// <summary>
/// In-game state of the SF scene: isgame while the game runs, and the time that Countdown shows.
/// </summary>
public class SFingamemanager : MonoBehaviour {
	public bool isgame;
	public float secondlifetimer;
}
