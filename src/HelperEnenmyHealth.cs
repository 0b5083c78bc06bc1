/*
 * Each frame, once the sibling HealhEnemy's HP is at or below HealthSmenaSpritel, swaps in
 * DestroySprite if one is assigned.
 */
using UnityEngine;

public class HelperEnenmyHealth : MonoBehaviour //меняет спрайт при достижении равного по значению здоровью
{
	HealhEnemy he;
	SpriteRenderer sp;

	[SerializeField]
	private Sprite DestroySprite;

	[SerializeField]
	private float HealthSmenaSpritel;

	void Start ()
	{
		he = GetComponent<HealhEnemy>();
		sp = GetComponent<SpriteRenderer>();	
	}
	
	void Update ()
	{
		if (he.HP <= HealthSmenaSpritel)
		{
			if (DestroySprite != null)
			{
				sp.sprite = DestroySprite;
			}
		}
	}
}
