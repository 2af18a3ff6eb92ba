// Stands in for the first-person controller asset's FPSRigidBodyWalker, which can't be had: only
// what GameStatusController uses.
using UnityEngine;

public class FPSRigidBodyWalker : MonoBehaviour
{
	public bool grounded;
}
