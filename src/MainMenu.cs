using UnityEngine;

public class MainMenu : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		WiiUGamePad gamepad = WiiUInput.GetGamePad();
		
		if (gamepad.GetButtonDown(WiiUGamePadButton.Plus))
		{
			// Plus loads the scene at build index 1, so the scene order in the build settings
			// matters.
			LoadGame();
		}
	}
	
	void LoadGame()
	{
		Application.LoadLevel (1);
	}
	
}
