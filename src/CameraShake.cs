/*
 * Sits on the camera. Shake moves the camera by random offsets of up to amount each frame for
 * duration seconds, then puts it back where it was.
 */
using UnityEngine;
using System.Collections;

public class CameraShake : MonoBehaviour //тряска камеры
{
	static CameraShake instance;
	Vector3 startPos;

	void Awake ()
	{
		instance = this;
		startPos = transform.localPosition;
	}

	public static void Shake(float duration, float amount)
	{
		instance.StartCoroutine(instance.ShakeTime(duration, amount));
	}

	IEnumerator ShakeTime(float duration, float amount)
	{
		float _time = 0f;
		while (_time < duration)
		{
			transform.localPosition = startPos + new Vector3(Random.Range(-amount, amount), Random.Range(-amount, amount), 0);
			_time += Time.deltaTime;
			yield return null;
		}
		transform.localPosition = startPos;
	}
}
