/*
 * Upgrades the touching Player's weapon, then removes this pickup.
 */
using UnityEngine;

public class Bonus : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.tag == "Player")
		{
			other.GetComponent<WeaponManager>().NextWeapon();
			Destroy(this.gameObject);
		}
	}
}
