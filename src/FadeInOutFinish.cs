/*
 * The finale's fade, with its own sceneEnd that FinalFadeManager sets. Once the screen is black it
 * loads the scene whose build index is nextScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class FadeInOutFinish : FadeInOut //затемнение в финале и выход в меню
{
	public static new bool sceneEnd;
	public int nextScene;

	void Start ()
	{
		_image = GetComponent<Image>();
		sceneEnd = false;
	}

	void Update ()
	{
		FadeTo(sceneEnd);
		if (sceneEnd && _image.color.a >= 0.95f)
		{
			SceneManager.LoadScene(nextScene);
		}
	}
}
