/*
 * Two keyboard actions on a jointed sprite figure. X drops Time.timeScale to 0.3, and nothing here
 * restores it. Z disables the 2D collider on co and sets the color of thirteen part renderers.
 */
using UnityEngine;

public class shadow : MonoBehaviour {
		public SpriteRenderer body;
		public SpriteRenderer head;
		public SpriteRenderer arm1;
		public SpriteRenderer hand1;
		public SpriteRenderer arm2;
		public SpriteRenderer hand2;
		public SpriteRenderer hips;
		public SpriteRenderer thigh1;
		public SpriteRenderer calf1;
		public SpriteRenderer foot1;
		public SpriteRenderer thigh2;
		public SpriteRenderer calf2;
		public SpriteRenderer foot2;
		public GameObject co;

		// Use this for initialization
		void Start () {
		
		}
		
		// Update is called once per frame
		void Update () {
		if (Input.GetKeyDown (KeyCode.X)) {
						Time.timeScale = 0.3f;
				}
		if (Input.GetKeyDown (KeyCode.Z)) {

			// Pressing Z again repeats the same assignments.
			co.collider2D.enabled = false;
						// Each renderer is looked up again through GetComponent on its own
						// GameObject before its color is set.
						SpriteRenderer targetbody = body.GetComponent<SpriteRenderer>();
			SpriteRenderer targethead = head.GetComponent<SpriteRenderer> ();
			SpriteRenderer targetarm1 = arm1.GetComponent<SpriteRenderer> ();
			SpriteRenderer targethand1 = hand1.GetComponent<SpriteRenderer> ();
			SpriteRenderer targetarm2 = arm2.GetComponent<SpriteRenderer> ();
			SpriteRenderer targethand2 = hand2.GetComponent<SpriteRenderer> ();
			SpriteRenderer targethips = hips.GetComponent<SpriteRenderer> ();
			SpriteRenderer targetthigh1 = thigh1.GetComponent<SpriteRenderer> ();
			SpriteRenderer targetcalf1 = calf1.GetComponent<SpriteRenderer> ();
			SpriteRenderer targetfoot1 = foot1.GetComponent<SpriteRenderer> ();
			SpriteRenderer targetthigh2 = thigh2.GetComponent<SpriteRenderer> ();
			SpriteRenderer targetcalf2 = calf2.GetComponent<SpriteRenderer> ();
			SpriteRenderer targetfoot2 = foot2.GetComponent<SpriteRenderer> ();

			// The first eight parts, body through thigh1, get alpha 5, while calf1, foot1, thigh2,
			// calf2 and foot2 get alpha 1; RGB stays white for all.
			targetbody.color = new Color(1, 1, 1, 5);
			targethead.color = new Color(1, 1, 1, 5);
			targetarm1.color = new Color(1, 1, 1, 5);
			targethand1.color = new Color(1, 1, 1, 5);
			targetarm2.color = new Color(1, 1, 1, 5);
			targethand2.color = new Color(1, 1, 1, 5);
			targethips.color = new Color(1, 1, 1, 5);
			targetthigh1.color = new Color(1,1,1,5);
			targetcalf1.color = new Color(1,1,1,1);
			targetfoot1.color = new Color(1,1,1,1);
			targetthigh2.color = new Color(1,1,1,1);
			targetcalf2.color = new Color(1,1,1,1);
			targetfoot2.color = new Color(1,1,1,1);
			}
				
		}
}
