// Replacement for the touch-tracking base class that the game carried (TouchLogic), written from
// its subclass TouchManager: each frame it goes through the touches from the last to the first, a
// touch that begins on this object's GUITexture becomes the watched one, and a touch that ends
// sends OnTouchEndedAnywhere. Going backwards, an index that TouchManager moves down for one ended
// touch is still right for the ended touches before it.
using UnityEngine;

public class TouchLogic : MonoBehaviour {
	public int touch2Watch;
	public int currTouch;

	void Update () {
		for (int i = Input.touchCount - 1; i >= 0; i--) {
			currTouch = i;
			Touch touch = Input.GetTouch (i);
			if (touch.phase == TouchPhase.Began && guiTexture != null && guiTexture.HitTest (touch.position))
				touch2Watch = i;
			if (touch.phase == TouchPhase.Ended)
				SendMessage ("OnTouchEndedAnywhere");
		}
	}
}
