using UnityEngine;

public class Shield : MonoBehaviour {

	BonusUsing _BU;
	HealthPlayer _HP;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.tag == "Player")
		{
			
			other.GetComponent<BonusUsing>().BonusActiveHealth = false;
			other.GetComponent<BonusUsing>().BonusActiveShield = true;
			other.GetComponent<HealthPlayer>().IsBonus = true;
			Destroy(this.gameObject);
			
		}
		
		
	}
}
