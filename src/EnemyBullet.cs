/*
 * Moves a bullet each frame along direction scaled by speed. On touching an object tagged Player,
 * it deals DamageBullet through that object's HealthPlayer and removes itself.
 */
using UnityEngine;

public class EnemyBullet : MonoBehaviour //управление пуль
{
	private Vector2 movement;
	public float speed = 5f;
	public float DamageBullet;
	public Vector2 direction = new Vector2(0f, 0f);

	void Update ()
	{
		movement = new Vector2(speed * direction.x * Time.deltaTime, speed * direction.y * Time.deltaTime);
		transform.Translate(movement);
	}

	void OnTriggerEnter2D(Collider2D coll)
	{
		if (coll.gameObject.tag == "Player")
		{
			HealthPlayer mh = coll.gameObject.GetComponent<HealthPlayer>();
			mh.SetDamagePlayer(DamageBullet);
			Destroy(gameObject);
		}
	}
}
