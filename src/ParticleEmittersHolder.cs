using UnityEngine;

public class ParticleEmittersHolder : MonoBehaviour
{
	//Prefabs copied where an enemy dies
	public GameObject[] particleEmitters;
}
