using UnityEngine;

public class TouchManager : TouchLogic {
	public TouchLogic[] touches2Manage;
	void OnTouchEndedAnywhere()
	{
		foreach(TouchLogic t in touches2Manage)
		{
			//If the managed controller watches a touch that comes after the one that ended
			if(t.touch2Watch > currTouch)
			{
				//Decrement the touch being watched of the other controller
				t.touch2Watch-=1;
			}
		}
	}
}
