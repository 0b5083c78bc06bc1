/*
 * Spawns boss reinforcements on two independent timers. Each coroutine waits its interval, creates
 * a random prefab from its array at the spawner's x, and then starts a fresh copy of itself.
 * Bombers always appear at y 0, and rockets get a random y within the configured range.
 */
using UnityEngine;
using System.Collections;

public class BossBombSpawn : MonoBehaviour //создает ракеты и бомбардиров
{
	public GameObject[] RareEnemy;
	public GameObject[] UniqueEnemy;

	[Header("Бомбардир")]
	public bool isSpawnRareEnemy = true;
	public float TimeSpawnRareEnemy = 10f;

	[Space(10), Header("Спавн ракет")]
	public bool isSpawnUniqueEnemy = true;
	public RangePostionSpawnY SpawnPositionUniqueEnemy = new RangePostionSpawnY();
	public float TimeSpawnUniqueEnemy = 10f;

	void Start()
	{
		StartCoroutine(SpawnRareEnemy());
		StartCoroutine(SpawnUniqueEnemy());
	}

	void Update ()
	{
		
	}

	IEnumerator SpawnRareEnemy()
	{
		// The flag is read once per cycle, before the wait, so clearing it stops the chain only
		// after the pending spawn.
		if (isSpawnRareEnemy)
		{
			yield return new WaitForSeconds(TimeSpawnRareEnemy);
			// Integer Random.Range excludes its upper bound, so the index always stays inside the
			// array.
			GameObject newRareEnemy = Instantiate(RareEnemy[Random.Range(0, RareEnemy.Length)]);
			newRareEnemy.transform.position = new Vector2(transform.position.x, 0);	
			StartCoroutine(SpawnRareEnemy());
		}
		yield break;
	}
	
	IEnumerator SpawnUniqueEnemy()
	{
		if (isSpawnUniqueEnemy)
		{
			yield return new WaitForSeconds(TimeSpawnUniqueEnemy);
			GameObject newUniqueEnemy = Instantiate(UniqueEnemy[Random.Range(0, UniqueEnemy.Length)]);
			newUniqueEnemy.transform.position = new Vector2(transform.position.x, Random.Range(SpawnPositionUniqueEnemy.MinY, SpawnPositionUniqueEnemy.MaxY));	
			StartCoroutine(SpawnUniqueEnemy());
		}
		yield break;
	}


}
