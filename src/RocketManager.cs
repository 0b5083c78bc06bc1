/*
 * Delays a rocket's launch. On Awake it hides the sprite, disables movement and the collider, and
 * shows the warning image shifted by offsetPosX at the rocket's height. After four seconds it
 * hides the warning and re-enables all three.
 */
using UnityEngine;
using System.Collections;

public class RocketManager : MonoBehaviour //деактивирует компоненты ракеты на время расчтета для точки спавна
{
	Transform Rocket;

	public Transform WarningImage;
	public float offsetPosX = -1;

	void Awake ()
	{
		Rocket = GetComponent<Transform>();
		StartCoroutine(RocketSpawn());
	}

	IEnumerator RocketSpawn()
	{
		ActiveRocket(false);
		WarningImage.gameObject.SetActive(true);
		WarningImage.position = new Vector2(WarningImage.position.x + offsetPosX, Rocket.position.y);
	
		yield return new WaitForSeconds(4f);
		WarningImage.gameObject.SetActive(false);
		ActiveRocket(true);

		yield break;
	}

	private void ActiveRocket(bool active)
	{
		Rocket.GetComponent<MoveEnemy>().enabled = active;
		Rocket.GetComponent<PolygonCollider2D>().enabled = active;
		Rocket.GetComponent<SpriteRenderer>().enabled = active;
	}
}
