using UnityEngine;

/// <summary>
/// Plays the jump when PlayerController sets dojump1 on a touch, the way SFtest does on the W key.
/// </summary>
public class SFtouchanimate : SFtest {
}
