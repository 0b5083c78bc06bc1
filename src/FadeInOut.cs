/*
 * A full-screen Image. While sceneEnd is false its colour goes toward clear, and once it is true
 * toward black. sceneEnd is cleared as the scene starts; ManagerGame sets it on a win.
 */
using UnityEngine;
using UnityEngine.UI;

public class FadeInOut : MonoBehaviour //затемнение экрана в начале и в конце уровня
{
	public static bool sceneEnd;
	public float fadeSpeed = 1.5f;
	protected Image _image;

	void Start ()
	{
		_image = GetComponent<Image>();
		sceneEnd = false;
	}

	void Update ()
	{
		FadeTo(sceneEnd);
	}

	protected void FadeTo(bool end)
	{
		_image.color = Color.Lerp(_image.color, end ? Color.black : Color.clear, fadeSpeed * Time.deltaTime);
	}
}
