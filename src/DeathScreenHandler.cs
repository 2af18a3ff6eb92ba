/*
 * Plays its own audio once on start, shifts the message up and the restart text down by half the
 * screen height, loads mainScene when space is pressed, and enlarges the image every frame.
 */
using UnityEngine;

public class DeathScreenHandler : MonoBehaviour {

	public GUIText message;
	public GUIText restartText;
	public GameObject image;
	public GameObject AudioSource;
	private WiiUGamePad myGP = WiiUInput.GetGamePad ();
	private float IMAGE_GROWTH_RATE = 0.002f;
	
	
	private void Start()
	{
		AudioSource audio = GetComponent<AudioSource>();
		audio.Play();
		message.pixelOffset = new Vector2(0f, Screen.height/2);
		restartText.pixelOffset = new Vector2(0f, -Screen.height/2);
	}
	
	private void Update()
	{
		if (Input.GetKeyDown("space"))
		{
			Application.LoadLevel("mainScene");
		}
		
		Vector3 imgScale = image.transform.localScale;
		// Each frame y grows by 0.6 times the x step.
		image.transform.localScale = new Vector3(imgScale.x + IMAGE_GROWTH_RATE ,imgScale.y + IMAGE_GROWTH_RATE * 0.6f,1);
	}
}
