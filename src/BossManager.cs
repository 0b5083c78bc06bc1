/*
 * Drives the boss through a repeating shield cycle while its turrets survive. The State1 coroutine
 * sets State: 1 holds the shield for 17 seconds, 2 fades it, 3 exposes the gun for 17 seconds, and
 * 0 restores the shield. Update reads State each frame to toggle Shield and Gun and to lerp the
 * shield colour. Once all four turret fields become null, Update stops the coroutines, switches
 * off the spawner, shield and gun, and retags the body "Enemy".
 */
using UnityEngine;
using System.Collections;

public class BossManager : MonoBehaviour //управляет состояниями босса (щит, орудие), выходом из боя
{
	[Header("Тело Босса")]
	public GameObject BossBody;
	private HealhEnemy _HE;
	private Rigidbody2D _RB2D;

	[Space(10), Header("Турели")]
	public GameObject Tur1;
	public GameObject Tur2;
	public GameObject Tur3;
	public GameObject Tur4;
	public GameObject Spawn;

	[Space(10), Header("Щит")]
	public GameObject Shield;
	public SpriteRenderer _shield;

	[Space(10), Header("Орудие")]
	public GameObject Gun;

	[Space(10), Header("Состояние")]
	public int State;
	public int again;
	public int TurDestroyed;

	public float Speed = 1f;
	public float time = 100f;

	void Start ()
	{
		State = 1;
		_HE = BossBody.GetComponent<HealhEnemy>();
		_RB2D = BossBody.GetComponent<Rigidbody2D>();
		StartCoroutine(State1());
	}

	void Update ()
	{
		if (State == 1)
		{
			Gun.SetActive(false);
		}

		if (State == 2)
		{
			_shield.color = Color.Lerp(_shield.color, Color.clear, Speed * Time.deltaTime);
		}

		if (State == 3)
		{
			Shield.SetActive(false);
			Gun.SetActive(true);
		}

		if (State == 0)
		{
			Shield.SetActive(true);
			Gun.SetActive(false);
			_shield.color = Color.Lerp(_shield.color, Color.white, Speed * Time.deltaTime);
		}

		if ((Tur1 == null) && (Tur2 == null) && (Tur3 == null) && (Tur4 == null))
		{
			StopAllCoroutines();
			Spawn.SetActive(false);
			Shield.SetActive(false);
			Gun.SetActive(false);
			BossBody.tag = "Enemy";
		}
	}

	IEnumerator State1()
	{
		while (State == 1)
		{
			State = 1;
			yield return new WaitForSeconds(17f);
			State = 2;
			// Waits until Update's per-frame lerp toward clear brings alpha below 0.1, then snaps
			// the shield fully transparent.
			while (_shield.color.a > 0.1f)
			{
				yield return new WaitForSeconds(0.1f);
			}
			_shield.color = Color.clear;
			State = 3;
			yield return new WaitForSeconds(17f);
			State = 0;
			_shield.color = Color.Lerp(_shield.color, Color.white, Speed * Time.deltaTime);
			// Update's lerp toward white raises alpha, and this loop polls every 0.1 s until alpha
			// passes 0.95.
			while (_shield.color.a < 0.95f)
			{
				yield return new WaitForSeconds(0.1f);
			}
			_shield.color = Color.white;
			State = 1;
		}
		yield break;
	}
}
