// The start: plays the part of Unity on the Wii U. It builds each scene's objects in code, as the
// scene would hold them (with blank textures and clips for the art), runs a frame for each line of
// standard input with what that line presses, and prints the game's state after it.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// The main scene's GameStatusController, set by BuildMainScene and null in the menu scene,
	/// where Run prints its state as "-"; the tests read it too.
	/// </summary>
	public static GameStatusController status;
	/// <summary>
	/// Kept only so Run can report whether the money animation's renderer is shown; null in the
	/// menu scene.
	/// </summary>
	static GameObject moneyAnim;

	public static void Main ()
	{
		// Starts in the menu scene; each line read is then one Run, and the loop ends when
		// standard input closes.
		Load (0);
		string line;
		while ((line = Console.ReadLine ()) != null)
			Console.WriteLine (Run (line));
	}

	public static void Load (int level)
	{
		// Dropping every object of the old scene keeps Frame, Find and Enemies to the new one;
		// static fields such as the player's score are not touched here.
		Engine.objects.Clear ();
		Application.levels = new[] { "menu", "mainScene" };
		Application.loadedLevel = level;
		// -1 marks no pending load; LoadLevel stores an index there and Run loads it after the
		// frame.
		Application.levelToLoad = -1;
		status = null;
		moneyAnim = null;
		if (level == 0)
			Make ("Main Menu").AddComponent<MainMenu> ();
		else
			BuildMainScene ();
	}

	// One line of input: what happens before its frame, then the frame (or the frames of wait N).
	public static string Run (string line)
	{
		// An empty line gives no words, so it runs one frame with nothing pressed.
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		int frames = 1;
		for (int i = 0; i < words.Length; i++) {
			switch (words [i]) {
			// Frame clears these after one frame, so with wait N they count as pressed in its
			// first frame only.
			case "plus": case "y": case "b": case "space":
				Input.pressed.Add (words [i]);
				break;
			case "hit":
				// The next word is the damage and is consumed; a missing word throws
				// IndexOutOfRangeException and a non-number throws FormatException.
				float damage = float.Parse (words [++i]);
				foreach (EnemyController enemy in Enemies ())
					enemy.applyDamage (damage);
				break;
			case "die":
				status?.switchToDeathScreen ();
				break;
			case "wait":
				frames = int.Parse (words [++i]);
				break;
			default:
				// The rest of the line still runs, so "jump plus" both reports jump and presses
				// plus.
				Console.Error.WriteLine ("unknown input: " + words [i]);
				break;
			}
		}
		for (int f = 0; f < frames; f++) {
			Engine.Frame ();
			// Checked after every frame, so the rest of a wait runs in the newly loaded scene.
			if (Application.levelToLoad >= 0)
				Load (Application.levelToLoad);
		}
		// status and moneyAnim are tested with UnityEngine.Object's bool conversion, which is
		// false for null and destroyed objects.
		return $"frame={Time.frameCount} scene={Application.loadedLevelName} state={(status ? status.currentState.ToString () : "-")}"
			+ $" score={PlayerController.score} money={PlayerController.money} enemies={Enemies ().Count ()} timeScale={Time.timeScale}"
			+ $" music={Playing ("MusicPlayer")} powerupMusic={Playing ("EnemyMusicPlayer")}"
			+ $" reload={(PlayerController.reloadPowerup ? "on" : "off")} moneyShown={(moneyAnim && moneyAnim.renderer.enabled ? "yes" : "no")}";
	}

	/// <summary>
	/// Prefabs and their children fail activeInHierarchy, so the Enemy prefab's own body is never
	/// counted; the last Where drops objects without a live EnemyController.
	/// </summary>
	public static List<EnemyController> Enemies () =>
		Engine.objects.Where (o => o.activeInHierarchy).Select (o => o.GetComponent<EnemyController> ()).Where (e => e).ToList ();

	/// <summary>
	/// Find sees only active objects, so a missing player gives null and ?. makes the test false,
	/// printing stopped.
	/// </summary>
	static string Playing (string name) => GameObject.Find (name)?.GetComponent<AudioSource> ().isPlaying == true ? "playing" : "stopped";

	static GameObject Make (string name, bool active = true, GameObject parent = null)
	{
		var o = new GameObject (name);
		o.SetActive (active);
		if (parent != null)
			o.transform.parent = parent.transform;
		return o;
	}

	/// <summary>
	/// The flag keeps the object and its children out of Find and out of Frame's updates;
	/// Instantiate clears it on each copy.
	/// </summary>
	static GameObject Prefab (string name)
	{
		GameObject o = Make (name);
		o.prefab = true;
		return o;
	}

	static void BuildMainScene ()
	{
		// Frame walks objects in creation order, so this controller updates first in every frame.
		status = Make ("GameStatusController").AddComponent<GameStatusController> ();
		status.menuSceneObject = Make ("Menu");
		status.gameSceneObject = Make ("Level", false);
		status.creditsSceneObject = Make ("Credits", false);
		status.mainCamera = Make ("Main Camera");
		status.mainCamera.AddComponent<Camera> ();
		status.deathScreenCam = Make ("Death Screen Camera", false);
		status.deathScreenCam.AddComponent<Camera> ();

		status.guiTexts = Make ("GUI Texts", false);
		GameObject scoreText = Make ("Score", true, status.guiTexts);
		scoreText.AddComponent<GUIText> ().fontSize = 32;
		scoreText.AddComponent<ObjectAnimator> ();

		status.deathSceneObject = Make ("Death Screen", false);
		status.deathSceneObject.AddComponent<AudioSource> ().clip = new AudioClip ();
		var death = status.deathSceneObject.AddComponent<DeathScreenHandler> ();
		death.AudioSource = status.deathSceneObject;
		death.message = Make ("Message", true, status.deathSceneObject).AddComponent<GUIText> ();
		death.restartText = Make ("Restart Text", true, status.deathSceneObject).AddComponent<GUIText> ();
		death.image = Make ("Image", true, status.deathSceneObject);

		moneyAnim = Make ("Money Animation");
		moneyAnim.AddComponent<Renderer> ().material = new Material ();
		var m = moneyAnim.AddComponent<money> ();
		m.frame1 = new Texture (); m.frame2 = new Texture (); m.frame3 = new Texture (); m.frame4 = new Texture ();
		m.frame5 = new Texture (); m.frame6 = new Texture (); m.frame7 = new Texture ();

		status.fpsPlayer = Make ("!!!FPS Player");
		status.pc = status.fpsPlayer.AddComponent<PlayerController> ();
		status.pc.moneyAnim = moneyAnim;
		GameObject crosshair = Make ("Crosshair", true, status.fpsPlayer);
		crosshair.AddComponent<GUITexture> ();
		status.fpsPlayer.AddComponent<FPSPlayer> ().CrosshairGuiObjInstance = crosshair;
		status.fpsPlayer.AddComponent<FPSRigidBodyWalker> ();
		status.fpsPlayer.AddComponent<SmoothMouseLook> ();
		status.spawnPoint = Make ("Spawn Point");
		status.spawnPoint.transform.position = new Vector3 (0, 1, 0);

		// Root of the enemy prefab; its EnemyController sits on the child Enemy Body, and the
		// tests expect a kill to destroy this root too.
		GameObject enemy = Prefab ("Enemy");
		var enemyController = Make ("Enemy Body", true, enemy).AddComponent<EnemyController> ();
		enemyController.moneyToGive = 250;
		enemyController.healthBar = Make ("Health Bar", true, enemyController.gameObject);
		// Inactive at first and listed in gameSceneObjects; the tests expect shouldSpawn set once
		// a round starts.
		GameObject spawner = Make ("Spawner", false);
		spawner.transform.position = new Vector3 (10, 0, 30);
		status.spawner = spawner.AddComponent<spawn> ();
		status.spawner.enemy = enemy;
		status.gameSceneObjects = new[] { spawner };

		var music = Make ("MusicPlayer").AddComponent<AudioSource> ();
		music.clip = new AudioClip ();
		music.Play ();
		GameObject enemyMusic = Make ("EnemyMusicPlayer");
		enemyMusic.AddComponent<AudioSource> ();
		enemyMusic.AddComponent<EnemyMusicPlayer> ().audioClips = new[] { new AudioClip () };
		GameObject soundEffects = Make ("SoundEffectPlayer");
		soundEffects.AddComponent<AudioSource> ().clip = new AudioClip ();
		soundEffects.AddComponent<SoundEffectPlayerController> ();
		Make ("ParticleEmitterHolder").AddComponent<ParticleEmittersHolder> ().particleEmitters = new[] { Prefab ("Sparks"), Prefab ("Smoke") };
	}
}
