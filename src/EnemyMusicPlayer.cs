/*
 * Plays a chosen clip on its own source while pausing the scene's MusicPlayer, and resumes that
 * music when stopped.
 */
using UnityEngine;

public class EnemyMusicPlayer : MonoBehaviour
{
	
	public AudioClip[] audioClips;
	
	private AudioSource audioSource;
	
	private GameObject musicPlayer;
	
	private AudioSource MPAudioSource;
	
	private void Start()
	{
		musicPlayer = GameObject.Find ("MusicPlayer");
		MPAudioSource = musicPlayer.GetComponent<AudioSource>();
		
		audioSource = this.gameObject.GetComponent<AudioSource>();
		
	}
	
	private void Update()
	{
		
	}
	
	public void playSound(int id)
	{
		// A request made while a clip is still playing is ignored.
		if (!audioSource.isPlaying)
		{
			MPAudioSource.Pause();
			audioSource.clip = audioClips[id];
			audioSource.Play();
		}
	}
	
	public void stopSound()
	{
		audioSource.Pause();
		MPAudioSource.Play();
	}
}
