using UnityEngine;

/// <summary>
/// Empty behaviour with no effect when attached.
/// </summary>
public class hpprice : MonoBehaviour
{

		void Start ()
		{
		}
	
		// Update is called once per frame
		void Update ()
		{
		}
}
