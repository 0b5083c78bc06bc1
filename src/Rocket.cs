/*
 * Turns a rocket once, at start, toward one randomly chosen object tagged Enemy.
 */
using UnityEngine;

/// <summary>
/// Rocket
/// </summary>
public class Rocket : MonoBehaviour
{
    GameObject[] gos = new GameObject[8];
    Transform targ;

    private void Awake()
    {
        // This replaces the preallocated array with the enemies found at spawn time.
        gos = GameObject.FindGameObjectsWithTag("Enemy");
    }

    void Start()
    {
       
        if (gos.Length > 0)
        {
            //Смотрит в сторону врага
            Vector3 dir = gos[Random.Range(0, gos.Length)].transform.position - transform.position;
            // Negating dir gives the opposite vector, so the rocket's local -x axis ends up facing
            // the enemy. With no enemies, the rotation is left unchanged.
            float angle = Mathf.Atan2(-dir.y, -dir.x) * Mathf.Rad2Deg;
            transform.rotation = Quaternion.Euler(0, 0, angle);
        }

    }


}
