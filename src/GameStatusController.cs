/*
 * Top-level state machine for menu, game, death and credits. SetGameState runs the old state's
 * exit hook and then the new state's enter hook, and those hooks switch scene objects, cameras and
 * player abilities on or off. Update then runs the current state's per-frame method, which mostly
 * polls the Wii U GamePad to change state. This class sets the static isDead to false only on
 * entering Game; entering Menu or Dead sets it true.
 */
using UnityEngine;

public class GameStatusController : MonoBehaviour
{

		public GameObject deathScreenCam;
		public GameObject mainCamera;
		public GameObject guiTexts;
		public GameObject fpsPlayer;
		public PlayerController pc;
		public spawn spawner;

		//GameObjects representing all objects on the scene
		public GameObject menuSceneObject;
		public GameObject gameSceneObject;
		public GameObject[] gameSceneObjects;
		public GameObject deathSceneObject;
		public GameObject creditsSceneObject;

		public static bool isDead;

		public GameState currentState;

		public GameObject spawnPoint;

		private GameObject ammoTextClone;

		// Use this for initialization
		void Start ()
		{
				WiiUCore.gamePad1Source = WiiUGamePadDevice.DRC;
				WiiUDuplicateSound.StartDuplicatingSoundToGamePad ();
				Application.targetFrameRate = 30;
				// GameState.size serves as a no-state value, so the call below gets past the early
				// return and runs OnMenuEnter; no exit hook matches it.
				currentState = GameState.size;
				SetGameState (GameState.Menu);
		}
	
	// Update is called once per frame
	void Update ()
		{
				switch (currentState) {
				case GameState.Menu:
						MenuUpdate ();
						break;
				case GameState.Game:
						GameUpdate ();
						break;
				case GameState.Dead:
						DeadUpdate ();
						break;
				case GameState.Credits:
						CreditsUpdate();
						break;
				default:
						break;
				}
		}

		public void switchToDeathScreen ()
		{
				SetGameState (GameState.Dead);
		}

		public void switchToGameView ()
		{
				SetGameState (GameState.Game);
		}

		public void toggleCrossHair (bool input)
		{
				print ("TURN OFF");
				FPSPlayer fps = fpsPlayer.GetComponent<FPSPlayer> ();
				// A missing FPSPlayer or crosshair instance is skipped silently.
				if (fps != null)
						if (fps.CrosshairGuiObjInstance != null) {
								fps.CrosshairGuiObjInstance.GetComponent<GUITexture> ().enabled = input;
								fps.crosshairVisibleState = input;
						}
		}

		public void toggleJumpAbility (bool input)
		{
				FPSRigidBodyWalker rigidBodyWalker = fpsPlayer.GetComponent<FPSRigidBodyWalker> ();
				if (rigidBodyWalker != null)
						rigidBodyWalker.grounded = input;
		}

		// switches the game state
		private void SetGameState (GameState newState)
		{
				// early return in case we are in the state we want to be in already
				if (currentState == newState) {
						return;
				}
		
				// first, run the OnExit code from the state we are exiting
				switch (currentState) {
				case GameState.Menu:
						OnMenuExit ();
						break;
				case GameState.Game:
						OnGameExit ();
						break;
				case GameState.Dead:
						OnDeadExit ();
						break;
				case GameState.Credits:
						OnCreditsExit();
						break;
				default:
						break;
				}
		
				// then, run the OnEnter code from the state we are entering
				switch (newState) {
				case GameState.Menu:
						OnMenuEnter ();
						break;
				case GameState.Game:
						OnGameEnter ();
						break;
				case GameState.Dead:
						OnDeadEnter ();
						break;
				case GameState.Credits:
						OnCreditsEnter();
						break;
				default:
						// The exit hook above has already run, yet currentState keeps its old
						// value.
						Debug.Log ("Invalid GameState.");
						return;
				}
		
				// then finally, assign the new state to the state var
				currentState = newState;
		}
	
	// =========================================================================
	// MENU
	// =========================================================================
	private void OnMenuEnter ()
		{
				isDead = true;
				menuSceneObject.SetActive (true);
		}

		private void OnMenuExit ()
		{
				menuSceneObject.SetActive (false);
		}

		private void MenuUpdate ()
		{
				WiiUGamePad gamepad = WiiUInput.GetGamePad ();
		
				if (gamepad.GetButtonDown (WiiUGamePadButton.Plus)) {
						SetGameState (GameState.Game);
				}
				// Both buttons are read in the same frame, so Plus and Y pressed together enter
				// Game and then leave it straight for Credits.
				if (gamepad.GetButtonDown (WiiUGamePadButton.Y))
				{
					SetGameState (GameState.Credits);
				}
		}

		// =========================================================================
		// GAME
		// =========================================================================
		private void OnGameEnter ()
		{
				if (ammoTextClone == null) {
						// GameObject.Find only finds active objects, so the reference is cached
						// here to reach the clone again after OnGameExit has deactivated it.
						ammoTextClone = GameObject.Find ("AmmoText(Clone)");
				}
		
				gameSceneObject.SetActive (true);
		
				foreach (GameObject obj in gameSceneObjects) {
						obj.SetActive (true);
				}

				if (ammoTextClone != null)
						ammoTextClone.SetActive (true);
		
				// Tagging makes Camera.main return this camera; OnGameExit untags it before
				// OnDeadEnter tags the death camera, so the exit-then-enter order keeps a single
				// MainCamera.
				mainCamera.tag = "MainCamera";
				mainCamera.SetActive (true);
		
				//code that initializes player and enemy statistics at the start of each game
		
				spawner.removeAllEnemies ();
				// Spawning is re-enabled only after removeAllEnemies has cleared the previous
				// run's enemies.
				spawner.shouldSpawn = true;

				guiTexts.SetActive (true);
				isDead = false;
		
				// The player is put back at the spawn point on every entry, including a new run
				// after a death.
				fpsPlayer.transform.position = spawnPoint.transform.position;
				fpsPlayer.transform.rotation = spawnPoint.transform.rotation;
		
				SmoothMouseLook.Reset ();
				spawn.Reset ();
				PlayerController.Reset ();
		
				toggleJumpAbility (true);
				toggleCrossHair (true);
		}

		private void OnGameExit ()
		{
				// Looked up before it is deactivated below, since Find cannot see inactive
				// objects.
				if (ammoTextClone == null) {
						ammoTextClone = GameObject.Find ("AmmoText(Clone)");
				}
		
				mainCamera.tag = "Untagged";

				spawner.removeAllEnemies ();
				spawner.shouldSpawn = false;

				guiTexts.SetActive (false);
		
				gameSceneObject.SetActive (false);

				if (ammoTextClone != null)
						ammoTextClone.SetActive (false);
		
				foreach (GameObject obj in gameSceneObjects) {
						obj.SetActive (false);
				}
		}

		private void GameUpdate ()
		{
			
		}

		// =========================================================================
		// DEATH
		// =========================================================================
		private void OnDeadEnter ()
		{
				deathSceneObject.SetActive (true);
		
				deathScreenCam.tag = "MainCamera";
				deathScreenCam.SetActive (true);
		
				isDead = true;
		
				// grounded is forced to false and the crosshair hidden; OnGameEnter sets both back
				// to true.
				toggleJumpAbility (false);
				toggleCrossHair (false);
		}

		private void OnDeadExit ()
		{
				deathScreenCam.tag = "Untagged";
				deathScreenCam.SetActive (false);

				deathSceneObject.SetActive (false);
		}

		private void DeadUpdate ()
		{
				// Set every frame while in Dead, so a change made elsewhere to this field of view
				// does not last.
				deathScreenCam.camera.fieldOfView = 75;
		
				WiiUGamePad gamepad = WiiUInput.GetGamePad ();
				if (gamepad.GetButtonDown (WiiUGamePadButton.Plus)) {
						// Dead returns to Menu, not straight to Game; a new run starts from Menu
						// with Plus.
						SetGameState (GameState.Menu);
				}
		}
		
		// =========================================================================
		// CREDITS
		// =========================================================================
		private void OnCreditsEnter ()
		{
				creditsSceneObject.SetActive (true);
		}
		private void OnCreditsExit ()
		{
				creditsSceneObject.SetActive (false);
		}
		private void CreditsUpdate ()
		{
				WiiUGamePad gamepad = WiiUInput.GetGamePad ();
				// Credits only returns to Menu, with B.
				if (gamepad.GetButtonDown (WiiUGamePadButton.B))
				{
						SetGameState (GameState.Menu);
				}
		}
}
