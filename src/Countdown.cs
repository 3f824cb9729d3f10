/*
 * Each frame copies secondlifetimer from the SFingamemanager on manager into timer and shows it,
 * to one decimal place, in this object's TextMesh.
 */
using UnityEngine;

public class Countdown : MonoBehaviour
{
		private SFingamemanager accessmanager;
		public float timer;
		public GameObject manager;

		void Start ()
		{
		}
		// Update is called once per frame
		void Update ()
		{
				accessmanager = manager.GetComponent<SFingamemanager> ();
				timer = accessmanager.secondlifetimer;
				GetComponent<TextMesh> ().text = timer.ToString ("f1");
		}
}
