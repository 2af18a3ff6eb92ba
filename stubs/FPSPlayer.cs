// Stands in for the first-person controller asset's FPSPlayer, which can't be had: only what
// GameStatusController uses.
using UnityEngine;

public class FPSPlayer : MonoBehaviour
{
	public GameObject CrosshairGuiObjInstance;
	public bool crosshairVisibleState;
}
