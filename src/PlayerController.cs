using UnityEngine;

public class PlayerController : MonoBehaviour
{
	public static int score;
	public static int money;
	public static bool reloadPowerup;
	private static bool slowPowerup;
	private static float reloadTime;
	private static float slowTime;
	private float POWERUP_TIME = 10f;
	private float MONEY_ANIM_TIME = 2f;
	private float moneyAnimTime;

	//The object carrying the money script
	public GameObject moneyAnim;

	void Update ()
	{
		if (reloadPowerup && (reloadTime -= Time.deltaTime) <= 0)
			reloadPowerup = false;
		if (slowPowerup && (slowTime -= Time.deltaTime) <= 0) {
			slowPowerup = false;
			Time.timeScale = 1;
			GameObject.Find ("EnemyMusicPlayer").GetComponent<EnemyMusicPlayer> ().stopSound ();
		}
		if (moneyAnimTime > 0 && (moneyAnimTime -= Time.deltaTime) <= 0)
			moneyAnim.renderer.enabled = false;
	}

	public void addScore (int points)
	{
		score += points;
	}

	// Every caller passes null as the object, which is not used.
	public void addMoney (int amount, GameObject source)
	{
		money += amount;
	}

	public void enableReloadPowerup ()
	{
		reloadPowerup = true;
		reloadTime = POWERUP_TIME;
	}

	public void enableSlowPowerup ()
	{
		slowPowerup = true;
		slowTime = POWERUP_TIME;
		Time.timeScale = 0.5f;
	}

	public void startMoneyAnim ()
	{
		moneyAnim.renderer.enabled = true;
		moneyAnimTime = MONEY_ANIM_TIME;
	}

	// At the start of each round: no score or money, and every powerup's time is up.
	public static void Reset ()
	{
		score = 0;
		money = 0;
		reloadTime = 0;
		slowTime = 0;
	}
}
