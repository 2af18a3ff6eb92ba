/*
 * xUnit tests that drive Host as Main does: each loads a scene, feeds input lines to Run, and
 * checks the returned status line and the scene's objects. Engine's object list, the player's
 * static score, money and powerups and the random generator are static state shared between tests.
 * That is why every test loads a scene before its first Run, and Random.seed fixes which powerup
 * the first enemy carries.
 */
using System.IO;
using UnityEngine;
using Xunit;

// Each test plays through the scenes that Host builds, one input line a frame, as the start program does.
public class GameTests
{
	// Scene 1 with a round under way; the seed decides the first enemy's powerup.
	static void StartGame (int seed)
	{
		// Seeded before the scene is built, so every random pick after it follows the seed.
		Random.seed = seed;
		Host.Load (1);
		Host.Run ("");
		Host.Run ("plus");
		Host.Run ("");
	}

	// Starts a round with the seed, waits for the first enemy to spawn and start, and checks the powerup that it carries.
	static EnemyController FirstEnemy (int seed, int powerup)
	{
		StartGame (seed);
		// At 30 frames a second, SPAWN_TIME's 3 s is about 90 frames of game time, so 95 frames
		// pass the first spawn but not the second.
		Host.Run ("wait 95");
		EnemyController enemy = Host.Enemies () [0];
		Assert.Equal (powerup, enemy.getPowerup ());
		return enemy;
	}

	[Fact]
	public void MainMenuPlusLoadsTheGameSceneAndUnknownWordsAreReported ()
	{
		var errors = new StringWriter ();
		// Unknown words go to standard error, captured here.
		System.Console.SetError (errors);
		Host.Load (0);
		Assert.Contains ("scene=menu state=-", Host.Run (""));
		Assert.Contains ("scene=mainScene", Host.Run ("jump plus"));
		Assert.Contains ("jump", errors.ToString ());
	}

	[Fact]
	public void RoundGoesFromMenuToGameToDeathAndBackToMenuAndCredits ()
	{
		StartGame (0);
		GameStatusController status = Host.status;
		Assert.Equal (GameState.Game, status.currentState);
		Assert.Equal (status.spawnPoint.transform.position, status.fpsPlayer.transform.position);
		Assert.True (status.spawner.shouldSpawn);
		Assert.True (status.fpsPlayer.GetComponent<FPSPlayer> ().crosshairVisibleState);
		Assert.True (status.fpsPlayer.GetComponent<FPSRigidBodyWalker> ().grounded);

		Assert.Contains ("state=Dead", Host.Run ("die"));
		// The death screen's camera takes the MainCamera tag from the main camera.
		Assert.Equal ("MainCamera", status.deathScreenCam.tag);
		Assert.Equal ("Untagged", status.mainCamera.tag);
		Assert.False (status.fpsPlayer.GetComponent<FPSPlayer> ().crosshairVisibleState);
		Assert.False (status.fpsPlayer.GetComponent<FPSRigidBodyWalker> ().grounded);

		Assert.Contains ("state=Menu", Host.Run ("plus"));
		Assert.Contains ("state=Credits", Host.Run ("y"));
		Assert.NotNull (GameObject.Find ("Credits"));
		Assert.Contains ("state=Menu", Host.Run ("b"));
		Assert.Null (GameObject.Find ("Credits"));
	}

	[Fact]
	public void DeathScreenPlaysPlacesItsTextsGrowsItsImageAndSpaceRestarts ()
	{
		StartGame (0);
		GameStatusController status = Host.status;
		Host.Run ("die");
		var death = status.deathSceneObject.GetComponent<DeathScreenHandler> ();
		Assert.True (death.GetComponent<AudioSource> ().isPlaying);
		Assert.Equal (360, death.message.pixelOffset.y);
		Assert.Equal (-360, death.restartText.pixelOffset.y);
		float width = death.image.transform.localScale.x;
		Host.Run ("");
		Assert.True (death.image.transform.localScale.x > width);

		Assert.Contains ("scene=mainScene", Host.Run ("space"));
		// Space reloads the scene, so Load built a new controller.
		Assert.NotSame (status, Host.status);
	}

	[Fact]
	public void ScoreTextEasesBackToItsScaleAndFontSize ()
	{
		StartGame (0);
		GameObject score = GameObject.Find ("Score");
		score.transform.localScale = new Vector3 (3.5f, 2.5f, 1);
		score.transform.rotation = Quaternion.Euler (-0.25f, -0.25f, 0);
		score.GetComponent<GUIText> ().fontSize = 40;
		Host.Run ("wait 8");
		Assert.Equal (1, score.transform.localScale.x);
		Assert.Equal (1, score.transform.localScale.y);
		// Adding 0.01 before % 360 turns an angle just under 360, such as 359.995, into one just
		// over 0, so the range accepts zero within 0.01 either way.
		Assert.InRange ((score.transform.rotation.eulerAngles.x + 0.01f) % 360, 0, 0.02f);
		Assert.InRange ((score.transform.rotation.eulerAngles.y + 0.01f) % 360, 0, 0.02f);
		Assert.Equal (32, score.GetComponent<GUIText> ().fontSize);
	}

	[Fact]
	public void SpawnerSendsEnemiesTowardThePlayerEverySpawnTimeUntilRemoved ()
	{
		StartGame (0);
		Assert.Contains ("enemies=0", Host.Run ("wait 80"));
		Assert.Contains ("enemies=1", Host.Run ("wait 15"));
		Transform enemy = Host.Enemies () [0].transform;
		Vector3 player = Host.status.fpsPlayer.transform.position;
		float distance = Vector3.Distance (enemy.position, player);
		Assert.Contains ("enemies=2", Host.Run ("wait 90"));
		// ENEMY_SPEED 2 for 3 seconds, straight at the player
		Assert.InRange (distance - Vector3.Distance (enemy.position, player), 5.9f, 6.1f);

		// Destroy marks the enemies at once; the next Frame takes them out of the object list.
		Host.status.spawner.removeAllEnemies ();
		Assert.Contains ("enemies=0", Host.Run (""));
	}

	[Fact]
	public void KilledEnemyPaysItsMoneyOrAThousandWithTheMoneyPowerupAndLeaves ()
	{
		EnemyController enemy = FirstEnemy (0, -1);
		GameObject parent = enemy.transform.parent.gameObject;
		// A kill with no powerup: 100 points and the enemy's moneyToGive of 250.
		Assert.Contains ("score=100 money=250 enemies=0", Host.Run ("hit 100"));
		// Destroyed objects convert to false, and so does the root of the prefab copy.
		Assert.False (enemy);
		Assert.False (parent);

		FirstEnemy (3, 2);
		Assert.Contains ("score=100 money=1000 enemies=0", Host.Run ("hit 100"));
		Assert.Contains ("moneyShown=yes", Host.Run (""));
		// MONEY_ANIM_TIME is 2 s, 60 frames at timeScale 1, after which PlayerController hides the
		// renderer.
		Assert.Contains ("moneyShown=no", Host.Run ("wait 60"));
	}

	[Fact]
	public void SlowPowerupHalvesTimeWithItsMusicForPowerupTime ()
	{
		FirstEnemy (16, 1);
		// timeScale 0.5 halves deltaTime to 1/60 s, so POWERUP_TIME's 10 s takes 600 frames: still
		// slow after 590, back to 1 within the next 15.
		Assert.Contains ("timeScale=0.5 music=stopped powerupMusic=playing", Host.Run ("hit 100"));
		Assert.Contains ("timeScale=0.5", Host.Run ("wait 590"));
		Assert.Contains ("timeScale=1 music=playing powerupMusic=stopped", Host.Run ("wait 15"));
	}

	[Fact]
	public void ReloadPowerupLastsUntilTheNextRoundResetsIt ()
	{
		FirstEnemy (1, 0);
		Assert.Contains ("reload=on", Host.Run ("hit 100"));
		Host.Run ("die");
		Host.Run ("plus");
		// The earlier plus left the death screen for the menu; this one starts a new round.
		Assert.Contains ("score=0 money=0", Host.Run ("plus"));
		// Reset zeroes reloadTime but leaves reloadPowerup set, so the flag falls only at
		// PlayerController's next Update.
		Assert.Contains ("reload=off", Host.Run (""));
	}
}
