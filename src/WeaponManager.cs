using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WeaponManager : MonoBehaviour
{
    /// <summary>
    /// Оружие игрока
    /// </summary>
    public GameObject[] Weapons;

    private float TimeWeaponActive = 20;

    private Coroutine activeWeaponRoutine;

    void Start()
    {
        AllOffWeapons();
        Weapons[0].SetActive(true);
    }

    /// <summary>
    /// Cлучайным образом выдает оружие игроку
    /// </summary>
    public void NextWeapon()
    {
        if (activeWeaponRoutine != null)
        {
            StopCoroutine(activeWeaponRoutine);
        }

        AllOffWeapons();
       Weapons[Random.Range(1, Weapons.Length)].gameObject.SetActive(true);

        activeWeaponRoutine = StartCoroutine(ActivWeapon());
    }

    /// <summary>
    /// Переключение на стандартный патрон
    /// </summary>
    /// <returns></returns>
    IEnumerator ActivWeapon()
    {
        yield return new WaitForSeconds(TimeWeaponActive);

        AllOffWeapons();
        Weapons[0].SetActive(true);
    }

    /// <summary>
    /// Отключения всего оружия для игрока
    /// </summary>
    void AllOffWeapons()
    {
        foreach (GameObject w in Weapons)
        {
            w.SetActive(false);
        }
        
    }

}
