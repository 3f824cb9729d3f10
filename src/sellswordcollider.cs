using UnityEngine;

public class sellswordcollider : MonoBehaviour {
	public bool hit2;
	public ParticleSystem pS;

		// Use this for initialization
		void Start () {
		
		}
	
		// Update is called once per frame
		void Update () {
	}
			/// <summary>
			/// Touching "medium3" sets hit2 and plays pS. Nothing in this class clears hit2, so it
			/// stays true after the first hit.
			/// </summary>
			void OnTriggerEnter2D(Collider2D other)
			{
				if (other.gameObject.name == "medium3")
				{
						hit2 = true;
						pS.Play ();
				}

			}
		}
