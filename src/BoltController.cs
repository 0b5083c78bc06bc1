/*
 * Flies a bolt first to a random midpoint set by SetMidlePos and then on to EndPos. The bolt is
 * hidden once it is at or past EndPos in both axes, and it fades once it has reached the midpoint.
 */
using UnityEngine;
using System.Collections;

public class BoltController : MonoBehaviour //двигает болт к промежуточной, затем к конечной точке
{
	private float SpeedMove = 20f;
	public float LimitScatter = 4;

	public Vector2 midlePos;
	public Vector2 EndPos;
	private Vector2 TargetPos;

	Transform tr;
	public ManagerGame mg;

	void Start () 
	{
		tr = GetComponent<Transform>();	
		GameObject.FindGameObjectWithTag("MG").GetComponent<ManagerGame>();
	}

	void Update ()
	{
		tr.position = Vector2.MoveTowards(tr.position, TargetPos, Time.deltaTime * SpeedMove);

		// Both coordinates must reach the midpoint before the target switches to EndPos.
		if (tr.position.x == midlePos.x)
		{
			if (tr.position.y == midlePos.y)
			{
				TargetPos = EndPos;
				StartCoroutine(Fade());
			}
		}

		if (tr.position.x >= EndPos.x)
		{
			if (tr.position.y >= EndPos.y)
			{
				tr.gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Call this after placing the bolt, because it bases the midpoint on the current position and
	/// makes that midpoint the first target.
	/// </summary>
	public void SetMidlePos()
	{
		midlePos = transform.position;
		// With LimitScatter 4, the midpoint lands up to 4 units from the current position on each
		// axis.
		midlePos.x += Random.Range(-LimitScatter, LimitScatter);
		midlePos.y += Random.Range(-LimitScatter, LimitScatter);
		TargetPos = midlePos;
	}

	IEnumerator Fade()
	{
		yield return new WaitForSeconds(2f);
		{
			float f = 1;
			while (f >= 0)
			{
				Color c = gameObject.GetComponent<SpriteRenderer>().color;
				c.a = f;
				gameObject.GetComponent<SpriteRenderer>().color = c;
				yield return new WaitForSeconds(0.1f);
				tr.gameObject.SetActive(false);
				f -= 0.1f;
			}
		}
	}


}
