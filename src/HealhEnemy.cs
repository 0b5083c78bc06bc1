/*
 * Holds an enemy's health and handles hits. Each SetDamageEnemy call starts a red-to-white flash
 * and subtracts the damage. Once HP reaches zero, it removes the object from the game manager's
 * list, spawns bolts, adds scorePrice to the score and creates the explosion prefab that Id_Booms
 * selected at start. The object is destroyed only when Destroed is true.
 */
using UnityEngine;
using System.Collections;

public class HealhEnemy : MonoBehaviour //отслеживание здоровья врага, уничтожение и время вспышки при попадании
{
	public float HP;
	public int scorePrice;
	public bool Destroed = true;
	private GameObject boom;
	public int Id_Booms;
	private SpriteRenderer sp;

	ManagerGame mg;
	ManagerBolts mb;

	void Start()
	{
		Selectboom();
		sp = GetComponent<SpriteRenderer>();

		mg = GameObject.FindGameObjectWithTag ("MG").gameObject.GetComponent<ManagerGame>();
		mb = mg.GetComponent<ManagerBolts>();
	}

	public void SetDamageEnemy (float damage)
	{
		StartCoroutine(Fade());
		HP = HP - damage;
		// Only the hit that takes HP to zero or below runs this sequence, so with Destroed false a
		// further hit does not run it again.
		if (HP <= 0 && HP + damage > 0)
		{
			mg.ObjectsList.Remove(gameObject);
			mg.GetComponent<ManagerUi>().panelGameOver.countKill++;
			mb.SpawnsBolts(10, transform.position);
			mg.AddScore(scorePrice);
			Instantiate(boom, transform.position, transform.rotation);
			if (Destroed == true)
			{
				Destroy(gameObject);
			}		
		}	
	}

	private void Selectboom()
	{
		// Id_Booms 0 to 8 maps to Booms1 to Booms9, and any other value leaves boom unassigned.
		switch(Id_Booms)
		{
		case 0:
			boom = Resources.Load ("Booms/Booms1") as GameObject;
			break;

		case 1:
			boom = Resources.Load ("Booms/Booms2") as GameObject;
			break;

		case 2:
			boom = Resources.Load ("Booms/Booms3") as GameObject;
			break;

		case 3:
			boom = Resources.Load ("Booms/Booms4") as GameObject;
			break;

		case 4:
			boom = Resources.Load ("Booms/Booms5") as GameObject;
			break;

		case 5:
			boom = Resources.Load ("Booms/Booms6") as GameObject;
			break;

		case 6:
			boom = Resources.Load ("Booms/Booms7") as GameObject;
			break;

		case 7:
			boom = Resources.Load ("Booms/Booms8") as GameObject;
			break;

		case 8:
			boom = Resources.Load ("Booms/Booms9") as GameObject;
			break;

		}
	}

	IEnumerator Fade()
	{
		float _time = 0f;
		float timer = 0.4f;
		// Lerps from red to white over 0.4 s, so after 0.2 s the colour is halfway between them;
		// the loop stops early if the renderer is gone.
		while (_time < timer && sp != null)
		{
			_time += Time.deltaTime;
			sp.color = Color.Lerp(Color.red, Color.white, _time/timer);
			yield return null;
		}
	}
}
