// Stands in for the first-person controller asset's SmoothMouseLook, which can't be had: it keeps
// the look angles, and Reset puts them back to 0.
using UnityEngine;

public class SmoothMouseLook : MonoBehaviour
{
	static float rotationX;
	static float rotationY;

	public static void Reset ()
	{
		rotationX = 0;
		rotationY = 0;
	}
}
