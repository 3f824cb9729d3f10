/*
 * Applies the jump force when rigidjump calls dojump, sized by the hold time x1 that Update copies
 * from the rigidjump of player.
 */
using UnityEngine;

public class jump : MonoBehaviour {

		public float jumpForce;
		public GameObject player;
		public float jf;
		public float x1;
		// Use this for initialization
		void Start () {
			jf = 700.0f;
			jumpForce = jf;
		}
		
		// Update is called once per frame
		void Update () {
			rigidjump accessrigidjump = player.GetComponent<rigidjump> ();
			x1 = accessrigidjump.x1;
		}
		public void  dojump (){
			rigidbody2D.gravityScale = 2f; 
					
			jumpForce = 600f;
			// A tap under 0.1 s gives 700 at gravity 4. From 0.1 to 0.5 s it gives 600 plus x1
			// times 5 (0.3 gives 601.5), and above 0.5 s it gives 650. x1 of exactly 0.1 or 0.5
			// adds no force.
			if (x1 < 0.1 && x1 > 0.0001) {
					rigidbody2D.gravityScale = 4f; 
				 jumpForce = jf;
					rigidbody2D.AddForce (new Vector2 (0, jumpForce));

				}
			if (x1 > 0.1 && x1 < 0.5) {
					jumpForce += x1 * 5.0f;
					rigidbody2D.AddForce (new Vector2 (0, jumpForce));
				}
			if (x1 > 0.5f) {
				jumpForce = 650f;
				rigidbody2D.AddForce (new Vector2 (0, jumpForce));
				}
			x1 = 0;
			jumpForce = jf;
		}
}
