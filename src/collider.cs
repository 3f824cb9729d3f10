/*
 * Pushes box down and left when this trigger meets a "fireball" (force 100 per axis) or a "rock"
 * (force 200), and hides and disables the rock so it hits once.
 */
using UnityEngine;

public class collider : MonoBehaviour {
		public GameObject box;
		public collider()
			{
			}
		// Use this for initialization
		void Start () {
		
		}
		// Update is called once per frame
		void Update () {
		
		}
		void OnTriggerEnter2D (Collider2D other)
		{
			if (other.gameObject.name == "fireball"){
				box.rigidbody2D.AddForce(new Vector2(-100,-100));
			}
			if (other.gameObject.name == "rock"){
				box.rigidbody2D.AddForce(new Vector2(-200,-200));
				other.collider2D.enabled = false;
				other.renderer.enabled = false;
			}
		}
}
