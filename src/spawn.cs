/*
 * While shouldSpawn is set, copies the enemy prefab at the spawner's place every SPAWN_TIME
 * seconds of game time, keeping the copies so removeAllEnemies can destroy them.
 */
using System.Collections.Generic;
using UnityEngine;

public class spawn : MonoBehaviour
{
	public bool shouldSpawn;
	public GameObject enemy;
	private float SPAWN_TIME = 3f;
	/// <summary>
	/// Static, so shared by every spawner and kept across scene loads until Reset.
	/// </summary>
	private static float spawnTimer;
	private List<GameObject> enemies = new List<GameObject> ();

	void Update ()
	{
		if (!shouldSpawn)
			return;
		spawnTimer += Time.deltaTime;
		if (spawnTimer >= SPAWN_TIME) {
			spawnTimer -= SPAWN_TIME;
			enemies.Add ((GameObject)Instantiate (enemy, transform.position, transform.rotation));
		}
	}

	public void removeAllEnemies ()
	{
		foreach (GameObject e in enemies)
			Destroy (e);
		enemies.Clear ();
	}

	public static void Reset ()
	{
		spawnTimer = 0;
	}
}
