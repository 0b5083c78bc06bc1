/*
 * The game-over panel; countKill is the number of enemies killed in the level.
 */
using UnityEngine;

public class PanelGameOver : MonoBehaviour //панель поражения, счетчик убитых врагов
{
	public int countKill;
}
