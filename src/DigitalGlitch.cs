/*
 * Sits on the camera. DigGl gives the glitch a short burst: intensity goes to full and falls back to
 * 0 after glitchTime. Drawing the glitch from intensity is the renderer's part.
 */
using UnityEngine;
using System.Collections;

public class DigitalGlitch : MonoBehaviour //глитч камеры при смене уровня
{
	public float intensity;
	public float glitchTime = 0.3f;
	static DigitalGlitch instance;

	void Awake ()
	{
		instance = this;
	}

	public static void DigGl()
	{
		instance.StartCoroutine(instance.Glitch());
	}

	IEnumerator Glitch()
	{
		intensity = 1f;
		yield return new WaitForSeconds(glitchTime);
		intensity = 0f;
	}
}
