/*
 * Translates the object every frame by DirectionMove times speed, in its local space.
 */
using UnityEngine;

public class MoveEnemy : MonoBehaviour //управление для врагов, задает его напрвление
{
	public Vector2 DirectionMove;
	public float speed;

	void Update ()
	{
		transform.Translate(DirectionMove * speed * Time.deltaTime);
	}
}
