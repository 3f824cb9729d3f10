// Plain stand-in for the sword-trail renderer that the game carried (MeleeWeaponTrail, a store
// asset): nothing is drawn, so it only keeps the Emit switch that test, timeburster and
// touchanimate set.
using UnityEngine;

public class MeleeWeaponTrail : MonoBehaviour {
	public bool Emit;
}
