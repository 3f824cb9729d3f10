/*
 * Moves the bar's x position right by 0.01 each time the accessminis component on bigone raises
 * its incbool flag.
 */
using UnityEngine;

public class hpbar : MonoBehaviour {
	public GameObject bar;
	public float increment;
	public GameObject bigone;
	public bool incbool;
	public float n = -0.38f;
	
	// Use this for initialization
	void Start () {
		transform.position = new Vector3(n, transform.position.y, transform.position.z);
	}
	
	// Update is called once per frame
	void Update () {
		accessminis a  = bigone.GetComponent<accessminis>();
		increment = a.increment;
		incbool = a.incbool;
		if(incbool == true){
			n+=0.01f;
			// Clearing the flag on the source component consumes it, so each raise moves the bar
			// only one step.
			a.incbool = false;
		}
		bar.transform.position = new Vector3(n, transform.position.y, transform.position.z);
		
	}
}
