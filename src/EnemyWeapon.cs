/*
 * Fires the bullet prefab from WeaponEnemy's position and rotation every shotReolad seconds, and
 * can tilt this object randomly each frame to scatter shots.
 */
using UnityEngine;

public class EnemyWeapon : MonoBehaviour //вешается на основное оружие врага, класс сщдает пули в зависимости от его реализации(разброс, агрессия)
{
	[Header("Префаб пули")]
	public Transform bullet;

	[Header("Позиция оружия")]
	public Transform WeaponEnemy;
	private float reloading;

	[Header("Разброс"), Space(10)]
	public bool isScatter = false;

	[Header("Время перезарядки"), Space(10)]
	public float shotReolad = 0.5f;
	public float ScattValue = 0.4f;

	void Start () 
	{
		reloading = shotReolad; 
	}
	
	void Update ()
	{
		if (isScatter == true)
		{
			transform.localRotation = Quaternion.identity;
			// With ScattValue 0.4, each frame picks a z angle between -0.4 and 0.4 degrees.
			transform.localEulerAngles = new Vector3 (0, 0, Random.Range(-ScattValue, ScattValue));
		}
		else 
		{
			transform.localRotation = Quaternion.identity;
		}

		// Counts down by frame time and resets to the full interval after each shot, so at most
		// one bullet is fired per frame.
		reloading -= Time.deltaTime;
		if (reloading <= 0)
		{
			Instantiate (bullet, WeaponEnemy.position, WeaponEnemy.rotation);
			reloading = shotReolad;
		}
	}
}
