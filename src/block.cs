/*
 * Detaches blocks one at a time: H unparents the block picked by blocknum and advances blocknum,
 * and G parents this object to playa.
 */
using UnityEngine;

public class block : MonoBehaviour {
		public GameObject playa;
		public int blocknum;
		public GameObject block1;
		public GameObject block2;
		public GameObject block3;
		public GameObject target;
		// Use this for initialization
		void Start () {
			blocknum = 1;
		}
		
		// Update is called once per frame
		void Update () {

		if (blocknum == 1) {
						target = block1;
				}
		if (blocknum == 2) {
						target = block2;
				}
		// Past 3 no case matches, so target stays block3.
		if (blocknum == 3) {
						target = block3;
				}
		if (Input.GetKeyDown (KeyCode.H)) {
						target.transform.parent = null;
						blocknum += 1;
				}
		if (Input.GetKeyDown (KeyCode.G)) {
						this.transform.parent = playa.gameObject.transform;
				}
				}
}
