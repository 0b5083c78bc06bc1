/*
 * A bomb's blast zone. Its collider and sprite stay off until OnTargetEd switches them on; a
 * Player-tagged collider in the zone then takes damage through HealthPlayer.
 */
using UnityEngine;

public class Target : MonoBehaviour //зона взрыва бомбы бомбардира
{
	public float damage = 10f;

	void Start ()
	{
		GetComponent<Collider2D>().enabled = false;
		GetComponent<SpriteRenderer>().enabled = false;
	}

	public void OnTargetEd()
	{
		GetComponent<Collider2D>().enabled = true;
		GetComponent<SpriteRenderer>().enabled = true;
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.tag == "Player")
		{
			other.GetComponent<HealthPlayer>().SetDamagePlayer(damage);
		}
	}
}
