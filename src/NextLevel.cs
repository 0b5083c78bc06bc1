/*
 * Loads the scene at build index NextLevelCount through its private NextLevelLoad method.
 */
using UnityEngine;

public class NextLevel : MonoBehaviour 
{

	public int NextLevelCount;

	void Start () {
	
	}
	
	void Update () {
	
	}

	private void NextLevelLoad()
	{
		Application.LoadLevel(NextLevelCount);
	}
}
