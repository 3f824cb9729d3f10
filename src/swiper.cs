using UnityEngine;

/// <summary>
/// Empty behaviour; the swipe controllers keep a reference to it in reff3.
/// </summary>
public class swiper : MonoBehaviour {
}
