/*
 * Alternates the first two child guns forever. Both start inactive in Awake, then the coroutine
 * enables only the second, waits timeToActivGunTwo, enables only the first, waits again and
 * repeats.
 */
using UnityEngine;
using System.Collections;

public class TurrerHelper : MonoBehaviour //активирует две пушки турели по очереди(одна атакт, вторая деактивирована)
{
	GameObject GunOne;
	GameObject GunTwo;

	[SerializeField]
	private float timeToActivGunTwo = 0.4f;

	private void Awake()
	{
		// This requires at least two child objects.
		GunOne = transform.GetChild(0).gameObject;
		GunTwo = transform.GetChild(1).gameObject;
		GunOne.SetActive(false);
		GunTwo.SetActive(false);
	}

	void Start () 
	{
		StartCoroutine(ActiveTwoGun());
	}

	IEnumerator ActiveTwoGun()
	{
		while(true)
		{
			GunOne.SetActive(false);
			GunTwo.SetActive(true);
			yield return new WaitForSeconds(timeToActivGunTwo);

			GunOne.SetActive(true);
			GunTwo.SetActive(false);
			yield return new WaitForSeconds(timeToActivGunTwo);
		}
	}
}
