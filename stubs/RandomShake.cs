// Replacement for the camera-shake script that the game carried (RandomShake), written from its
// caller swordcollider: setting test starts one shake of this object by random offsets within
// magnitude, and the object is put back where it was when the shake ends.
using System.Collections;
using UnityEngine;

public class RandomShake : MonoBehaviour {
	public bool test;
	public float duration = 0.25f;
	public float magnitude = 0.1f;
	bool shaking;

	void Update () {
		if (test) {
			test = false;
			if (!shaking)
				StartCoroutine (Shake ());
		}
	}

	IEnumerator Shake () {
		shaking = true;
		Vector3 home = transform.position;
		for (float t = 0; t < duration; t += Time.deltaTime) {
			transform.position = home + Offset (t) * magnitude;
			yield return null;
		}
		transform.position = home;
		shaking = false;
	}

	protected virtual Vector3 Offset (float t) {
		return new Vector3 (Random.Range (-1f, 1f), Random.Range (-1f, 1f), 0);
	}
}
