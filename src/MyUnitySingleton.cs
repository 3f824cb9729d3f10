/*
 * Keeps one instance alive across scene loads: Awake destroys the GameObject of any later
 * duplicate, and Instance returns the first one registered.
 */
using UnityEngine;

public class MyUnitySingleton : MonoBehaviour {
	private static MyUnitySingleton instance = null;
	public static MyUnitySingleton Instance {
		get {
			return instance;
		}
	}
	void Awake() {
		if (instance != null && instance != this) {
			Destroy(this.gameObject);
			return;
		} else {
			instance = this;
		}
		DontDestroyOnLoad (this.gameObject);
	}
}
