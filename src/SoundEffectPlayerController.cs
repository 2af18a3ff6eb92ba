/*
 * Plays this object's AudioSource on demand, with the clip the host gives it.
 */
using UnityEngine;

public class SoundEffectPlayerController : MonoBehaviour
{
	public void playSound ()
	{
		GetComponent<AudioSource> ().Play ();
	}
}
