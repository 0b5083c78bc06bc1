/*
 * Turns the enemy into a rammer six seconds after it starts. A coroutine accumulates frame time,
 * then IfObjectInCenter enables the Animator, adds HPTaran to HP, multiplies the MoveEnemy speed
 * by SpeedBonusTaran and disables the child EnemyWeapon.
 */
using UnityEngine;
using System.Collections;

public class GreenIstrebitel : MonoBehaviour //тип врага, мешающего движется в центр и буфспющего здоровьев
{

    public GameObject GOTransform;
	public float HPTaran;
	public float SpeedBonusTaran;

	private MoveEnemy _ME;
	private HealhEnemy _HE;

	void Start ()
	{
		GOTransform = gameObject;
		_ME = GOTransform.GetComponent<MoveEnemy>();
		_HE = GOTransform.GetComponent<HealhEnemy>();
		StartCoroutine(BoostTime());
	}

	void Update ()
	{
	}

	IEnumerator BoostTime()
	{
		float _time = 0f;
		float timer = 6f;
		while (_time < timer)
		{
			_time += Time.deltaTime;
			yield return null;
		}

		IfObjectInCenter();
	}

	public void IfObjectInCenter()
	{
		gameObject.GetComponent<Animator>().enabled = true;
		_HE.HP = _HE.HP + HPTaran;
		_ME.speed = _ME.speed * SpeedBonusTaran;
		GOTransform.GetComponentInChildren<EnemyWeapon>().enabled = false;
	}
}
