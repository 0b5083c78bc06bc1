/*
 * Grows this object by one unit of x scale every frame and keeps the laser object at the gun's
 * position. It applies DamageBullet on each entry of a Player-tagged collider without destroying
 * itself.
 */
using UnityEngine;

public class LongLaserEnemy : MonoBehaviour //управление врага-лазера
{
	private Vector2 movement;
	public GameObject laser;
	public Transform gun; 
	public float speed = 5f;
	public float DamageBullet;
	public Vector2 direction = new Vector2(0f, 0f);
	public float LaserScale;

	void Start ()
	{
	}
	
	void Update ()
	{
		movement = new Vector2(speed * direction.x * Time.deltaTime, speed * direction.y * Time.deltaTime);
		transform.localScale += new Vector3(1.0f, 0, 0);
		laser.transform.position = gun.position; 
	}

	void OnTriggerEnter2D(Collider2D coll)
	{
		if (coll.gameObject.tag == "Player")
		{
			HealthPlayer mh = coll.gameObject.GetComponent<HealthPlayer>();
			mh.SetDamagePlayer(DamageBullet);
		}
	}
}
