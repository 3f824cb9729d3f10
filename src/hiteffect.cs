/*
 * Shows a blood overlay for 0.1 seconds and sets the camera shake flag whenever the
 * SFaccessmediums script on bigone raises screenflash, then clears that flag so each raise
 * triggers one flash.
 */
using UnityEngine;
using System.Collections;

public class hiteffect : MonoBehaviour {
	
	public GameObject bigone;
	public GameObject blood;
	public GameObject cam;
	private PerlinShake accesstheshake;
	
	// Use this for initialization
	void Start () {
		// Stays hidden until the first flash.
		blood.renderer.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		SFaccessmediums mediumscript = bigone.GetComponent<SFaccessmediums>();
		accesstheshake = cam.GetComponent<PerlinShake>();
		
		
		if(mediumscript.screenflash) {
			accesstheshake.test = true;
			
			StartCoroutine(flash());
			
			mediumscript.screenflash = false;
		}
		
	}
	
	public IEnumerator flash() {
		blood.renderer.enabled = true;
		yield return new WaitForSeconds(0.1f);
		blood.renderer.enabled = false;
	}
}
