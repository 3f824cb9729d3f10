using UnityEngine;

public class bigboom : MonoBehaviour {
		public GameObject boom;
		private CircleCollider2D boomcollider;
		public float radius;
		// Use this for initialization
		void Start () {
			radius = 1.0f;
		}
		
		// Update is called once per frame
		void Update () {
		// The radius is assigned before it grows, so the collider trails one frame behind. It
		// grows 3 per second from 1 until it passes 6, about 1.7 s.
		boomcollider = this.boom.GetComponent<CircleCollider2D>();
		boomcollider.radius = radius;
		if(radius < 6){
				radius += Time.deltaTime * 3.0f;
		}
	}
}
