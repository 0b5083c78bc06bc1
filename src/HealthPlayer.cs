/*
 * Holds the player's health and shows it on HPSlider. SetDamagePlayer takes the damage off HP, and
 * a negative amount heals. The shield from CallNoDamage holds off damage only, not a heal. At 0 HP
 * the game is over: the player hides, the game-over panel and the cursor show, and pause is off.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class HealthPlayer : MonoBehaviour //здоровье игрока, щит от бонуса и конец игры
{
	public float HP = 100;
	public Slider HPSlider;
	public bool IsBonus;
	public bool NoDamage;
	public float TimeNoDamage = 5f;

	ManagerGame mg;

	void Start ()
	{
		mg = GameObject.FindGameObjectWithTag("MG").GetComponent<ManagerGame>();
		HPSlider.maxValue = HP;
		HPSlider.value = HP;
	}

	public void SetDamagePlayer (float damage)
	{
		if (NoDamage && damage > 0)
		{
			return;
		}

		HP = HP - damage;
		HPSlider.value = HP;
		if (HP <= 0)
		{
			gameObject.SetActive(false);
			mg.GetComponent<ManagerUi>().panelGameOver.gameObject.SetActive(true);
			Cursor.visible = true;
			mg.NoPause = true;
		}
	}

	public void CallNoDamage ()
	{
		StartCoroutine(NoDamageTime());
	}

	IEnumerator NoDamageTime()
	{
		NoDamage = true;
		yield return new WaitForSeconds(TimeNoDamage);
		NoDamage = false;
	}
}
