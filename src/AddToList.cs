/*
 * On Start, adds this object to ObjectsList of the MG-tagged ManagerGame, the list that HealhEnemy
 * removes it from on death.
 */
using UnityEngine;

public class AddToList : MonoBehaviour //кидает объект в менеджер игры, в лист с всеми объектами на котором он прикреплен
{
	ManagerGame _MG;

	void Start() 
	{
		_MG = GameObject.FindGameObjectWithTag ("MG").GetComponent<ManagerGame>();
		_MG.ObjectsList.Add(gameObject);
	}

	void Update() 
	{
	
	}

}
