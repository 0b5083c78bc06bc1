/*
 * Holds the level's end panels on the MG object: the game-over panel, which counts the kills, and
 * the win panel. SetWin writes the kill count into ManagerGame's WinKill text.
 */
using UnityEngine;

public class ManagerUi : MonoBehaviour //панели поражения и победы
{
	public PanelGameOver panelGameOver;
	public GameObject panelWinGO;

	public void SetWin()
	{
		GetComponent<ManagerGame>().WinKill.text = panelGameOver.countKill.ToString();
	}
}
