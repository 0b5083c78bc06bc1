/*
 * Turns the rocket once, at start, to face the Player-tagged object found in Awake, using the
 * angle of the offset between the two.
 */
using UnityEngine;

public class EnemyRocket : MonoBehaviour //управление врага-ракеты(поворот в сторону игрока)
{
	GameObject PlayerObj;

	private void Awake()
	{
		PlayerObj = GameObject.FindGameObjectWithTag ("Player");
	}

	void Start ()
	{
		Vector3 dif = PlayerObj.transform.position - transform.position;
		float rotate = Mathf.Atan2 (dif.y, dif.x) * Mathf.Rad2Deg;
		transform.rotation = Quaternion.Euler (180f, 180f, rotate);
	}
}
