/*
 * Holds one pending pickup, either a shield or health, shows its icon, and spends it when Q is
 * pressed. The HealthBonus and Shield pickups set these flags. Update hides the icon of any
 * cleared flag, and an active flag clears the other.
 */
using UnityEngine;

public class BonusUsing : MonoBehaviour {

	private HealthPlayer _HP;
	public bool BonusActiveShield;
	public bool BonusActiveHealth;
	public GameObject BonusImageShield;
	public GameObject BonusImageHealth;
	public ParticleSystem partHealth;
	public float HP_bonus;
	// Use this for initialization
	void Start () {
		_HP= this.gameObject.GetComponent<HealthPlayer> ();
	partHealth.Stop ();
	}
	
	// Update is called once per frame
	void Update () {

		if (!BonusActiveShield) {
			BonusImageShield.SetActive(false);
		}

		if (!BonusActiveHealth) {
			BonusImageHealth.SetActive(false);
		}

		// Shield is tested first, so if both flags are set, shield wins and clears health.
		if (BonusActiveShield)
	    { 
			BonusActiveHealth = false;
			BonusImageShield.SetActive(true);
		if (Input.GetKeyDown (KeyCode.Q)) {
				_HP.CallNoDamage ();
				_HP.IsBonus = false;
				BonusActiveShield = false;
			}
		}

		if (BonusActiveHealth) {
			BonusActiveShield = false;
			BonusImageHealth.SetActive(true);
			if (Input.GetKeyDown (KeyCode.Q)) {
				_HP.SetDamagePlayer(-10);
				partHealth.Play();
				_HP.IsBonus = false;
				BonusActiveHealth = false;
			}
			
		
		}
	}
}
