// Replacement for the camera-shake script that the game carried (PerlinShake), written from its
// caller hiteffect: the same one shake on test as RandomShake, offset by smooth noise.
using UnityEngine;

public class PerlinShake : RandomShake {
	protected override Vector3 Offset (float t) {
		return new Vector3 (Mathf.PerlinNoise (t * 20, 0) * 2 - 1, Mathf.PerlinNoise (0, t * 20) * 2 - 1, 0);
	}
}
