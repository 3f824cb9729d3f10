/*
 * Any touch that begins on the "back" GUI texture sets timeon on the touchanimate of skele; while
 * startcount is set, scaled time accumulates in timelength.
 */
using UnityEngine;

public class bullettime : MonoBehaviour {
		private GUITexture back;
		public float timelength;
		public bool timeon;
		public bool startcount;
		public GameObject skele;
		// Use this for initialization
		void Start () {
			back = GameObject.Find ("back").guiTexture;
		}
		
		// Update is called once per frame
		void Update () {
			if (startcount){
				timelength += Time.deltaTime;
				}
			touchanimate accesstouchanimate = skele.GetComponent<touchanimate> ();
			// Copied before the touch loop, so this timeon shows a new touch one frame later.
			timeon = accesstouchanimate.timeon;
		for (int i = 0; i < Input.touchCount; ++i) {
			if(back.HitTest(Input.GetTouch(i).position))
			{
				
				if (Input.GetTouch (i).phase == TouchPhase.Began)
				{
						accesstouchanimate.timeon = true;
						
				}
				}
			}
		
				
				
				
		}
		}
