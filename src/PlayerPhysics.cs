using UnityEngine;

[RequireComponent (typeof (BoxCollider))]

public class PlayerPhysics : MonoBehaviour {

	public float skin = .005f;
	public LayerMask collisionMask;
	public BoxCollider collider;
	public Vector3 s;
	public Vector3 c;
	[HideInInspector]
	public bool grounded;

	Ray  ray;
	RaycastHit hit;
	
	// Use this for initialization
	void Start () {
		collider = GetComponent<BoxCollider> ();
		s = collider.size;
		c = collider.center;
	}

	public void Move(Vector2 moveAmount){
			float deltaY = moveAmount.y;
			float deltaX = moveAmount.x;
			Vector2 p = transform.position;

			// grounded means a vertical ray hit this move, including a hit going upward.
			grounded = false; 

			for(int i = 0; i < 3; i ++){
				float dir = Mathf.Sign(deltaY);
				// Rays start at the left edge, centre and right edge of the box: i = 0, 1, 2 steps
				// half a width each.
				float x = (p.x + c.x - s.x / 2) + s.x / 2 * i;
				float y = p.y + c.y + s.y / 2 * dir;

				ray = new Ray(new Vector2(x,y),new Vector2(0,dir));
				Debug.DrawRay(ray.origin,ray.direction);

				// Ray length is the vertical distance of this move, so only surfaces reached this
				// frame count; a later ray that hits is nearer, since the move is already cut short.
				if(Physics.Raycast(ray, out hit, Mathf.Abs(deltaY) ,collisionMask)){
					float dist = Vector3.Distance(ray.origin, hit.point);

					if (dist > skin) {
						// The move is cut short the skin's width before the hit.
						deltaY = dist * dir - skin * dir;
					}
					else{
						deltaY = 0;

					}
					grounded = true;
					// Once the move is cut to nothing, the other rays are not cast.
					if (deltaY == 0) break;
				}

			}




		
			Vector2 finalTransform = new Vector2 (deltaX, deltaY);
		
			transform.Translate (finalTransform);

	}

}
