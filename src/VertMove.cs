/*
 * Moves the enemy along its negative right axis with a random tilt, turning back whenever it
 * crosses a randomly chosen upper or lower y limit.
 */
using UnityEngine;

public class VertMove : MonoBehaviour //для врага задает случайный угол поворота в пределах границ, в зависимости от толчка и позиции
{
	[SerializeField]
	private float speed;
	Transform tr;
	float ranRotate;

	[SerializeField]
	private float randPosUp;

	[SerializeField]
	private float randPosDown;


	void Start ()
	{
		tr = GetComponent<Transform>();
		RandRotate(-45f, 45f);
		randPosUp = Random.Range(2, 4.5f);
		randPosDown = Random.Range(-2, -4.5f);
	}

	void Update ()
	{
		// On reaching the upper limit, it picks a new lower limit between -4.5 and -2 and a tilt
		// between 0 and 30 degrees.
		if (tr.position.y >= randPosUp)
		{
			randPosDown = Random.Range(-2, -4.5f);
			RandRotate(0, 30);
		}
		else  if(tr.position.y <= randPosDown)
		{
			randPosUp = Random.Range(2, 4.5f);
			RandRotate(0, -30);
		}

		tr.Translate(-Vector3.right * speed * Time.deltaTime);
	}

	void RandRotate(float min, float max)
	{
		ranRotate = Random.Range(min, max);
		tr.rotation = Quaternion.Euler(0, 0, ranRotate);
	}


	/// <summary>
	/// Any trigger contact picks a fresh angle between -45 and 45 degrees.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other) {
		RandRotate(45f, -45f);
	}
}
