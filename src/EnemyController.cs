/*
 * Drives one enemy: each frame it aims at the player, moves, sways sideways when within 20 units,
 * redraws its health bar and dies once health is zero or less. Start finds the player, audio and
 * particle holders by name and rolls a power-up. killSelf later pays that power-up out with money,
 * score, a sound and particles before destroying the enemy and its parent. Health drops only
 * through applyDamage.
 */
using UnityEngine;

public class EnemyController : MonoBehaviour
{
		public float ENEMY_SPEED = 2f;
		public float maxHealth = 100.0f;
		public float localX;
		private int maxPowerupID = 2;
		private int POWERUP_CHANCE = 40;
		private int powerup;

		private float health = 100.0f;
		public float moneyToGive;

		private GameObject player;
		public GameObject healthBar;
		//Music Player and Sound Effects Player must match names of objects in Hierarchy
		private GameObject enemyMusicPlayer;
		private GameObject soundEffectPlayer;
		//Holder name must match holder in Hierarchy
		private GameObject[] particleEmitters;
		private PlayerController playerController;
		private EnemyMusicPlayer EMPController;
		private SoundEffectPlayerController SEPController;
		/// <summary>
		/// Shared by all enemies; displayParticles spawns nothing once the shared particleCount
		/// reaches this cap.
		/// </summary>
		private static int particleMax = 16;
		public static int particleCount;

		void Start ()
		{
				health = maxHealth;
				player = GameObject.Find ("!!!FPS Player");
				enemyMusicPlayer = GameObject.Find ("EnemyMusicPlayer");
				soundEffectPlayer = GameObject.Find ("SoundEffectPlayer"); 
				playerController = player.GetComponent<PlayerController> ();
				EMPController = enemyMusicPlayer.GetComponent<EnemyMusicPlayer> ();
				SEPController = soundEffectPlayer.GetComponent<SoundEffectPlayerController> ();

				GameObject particleEmitterHolder = GameObject.Find ("ParticleEmitterHolder");
				ParticleEmittersHolder PEH = particleEmitterHolder.GetComponent<ParticleEmittersHolder> ();
				particleEmitters = PEH.particleEmitters;

				// Integer Random.Range excludes the upper bound, so the roll is 1 to 99 and 40 of
				// those 99 values give a power-up, whose id is then 0, 1 or 2.
				int PU_RNG = Random.Range (1, 100);
				if (PU_RNG >= 0 && PU_RNG <= POWERUP_CHANCE) {
						powerup = Random.Range (0, maxPowerupID + 1);
				} else {
						//No powerup
						powerup = -1;
				}
		}

		void Update () 
	{
				try {
						transform.LookAt (player.transform);
				} catch (System.Exception e) {
						Debug.Log (e);
				}
		
				transform.rotation = Quaternion.Euler (
						transform.rotation.eulerAngles.x + 180,
						transform.rotation.eulerAngles.y,
						transform.rotation.eulerAngles.z + 180
				);

				// deltaTime makes ENEMY_SPEED units per second; the negative direction pairs with
				// the 180 degree flips applied just above.
				transform.Translate (Vector3.forward * Time.deltaTime * ENEMY_SPEED * -1);

				float playerDist = Vector3.Distance (transform.position, player.transform.position);
				if (playerDist <= 20) {
						int frame = Time.frameCount;
						// Frame count is used as degrees, so the sway cycles every 360 frames:
						// frame 0 shifts +0.01 along right, frame 90 shifts nothing.
						float currentFrame = frame * Mathf.PI / 180;
						float offset = Mathf.Cos (currentFrame) * 0.01f;
						localX = transform.position.x;
						transform.position += transform.right * offset;
				}
		
				if (health <= 0) {
						// Destroy takes effect at the end of the frame, so updateHealthBar below
						// still runs on this enemy.
						killSelf ();
				}
		
				updateHealthBar ();
		}

		public void killSelf ()
		{
				if (powerup == 0)
						playerController.enableReloadPowerup ();
				else if (powerup == 1) {
						playerController.enableSlowPowerup ();
						EMPController.playSound (0);
				} else if (powerup == 2) {
						playerController.startMoneyAnim ();
						playerController.addMoney (1000, null);
				}

				// Power-up 2 already paid 1000, which replaces moneyToGive.
				if (powerup != 2) {
						playerController.addMoney ((int)moneyToGive, null);
				}
		
				SEPController.playSound ();
				playerController.addScore (100);
				displayParticles ();
				Destroy (this.transform.parent.gameObject);
				Destroy (this.gameObject);

		}

		void displayParticles ()
		{
				foreach (GameObject particle in particleEmitters) {
						if (particleCount < particleMax) {
								Instantiate (particle, transform.position, Quaternion.identity);
						}
				}
		}

		public void updateHealthBar ()
		{
				healthBar.transform.localScale = new Vector3 (getHealthPercent () * 1.0f, healthBar.transform.localScale.y, healthBar.transform.localScale.z);
				// For a bar one unit wide centred on its pivot, this pins the left edge at -0.5:
				// at half health the scale is 0.5 and x becomes -0.25.
				healthBar.transform.localPosition = new Vector3 ((-1.0f + healthBar.transform.localScale.x) / 2, 0.637493f, 0);
		}

		public int getPowerup ()
		{
				return powerup;
		}

		public float getHealthPercent ()
		{
				return health / maxHealth;
		}

		public void applyDamage (float damage)
		{
				health -= damage;
		}
}
