using UnityEngine;

/// <summary>
/// Moves box at a constant velocity each frame, scaled by frame time.
/// </summary>
public class obstaclescroll : MonoBehaviour {
	public Vector2 speed = new Vector2 (1, 2);
	public Vector2 direction = new Vector2 (-1, 0);
	public GameObject box;
	public float killcount;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 movement = new Vector3 (
			speed.x * direction.x,
			speed.y * direction.y,
			0
			);
		movement *= Time.deltaTime;
		box.transform.Translate (movement);
	


}
}
