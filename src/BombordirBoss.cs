/*
 * Runs the boss version of the timed bombing run. It spawns the bomber and, 0.4 s later, scatters
 * every child Transform and arms any TargetBoss on it. It then shakes the camera after 1.2 s and
 * destroys itself and its children 0.8 s after that. Here the scatter area's right edge is capped
 * at PredX, not at the symmetric bound.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BombordirBoss : MonoBehaviour
{
    public Transform Bombordir;
    public Transform[] Targets;
    public Vector2 SpawnsPositionPredel = new Vector2(7, 4);

    /// <summary>
    /// This is the upper x bound for scattered targets and replaces SpawnsPositionPredel.x on the
    /// right side.
    /// </summary>
    float PredX = 2.8f;

    /// <summary>
    /// Awake
    /// </summary>
    void Awake()
    {
        // The array includes this object's own Transform, so the manager is repositioned as well.
        Targets = GetComponentsInChildren<Transform>();
    }

    /// <summary>
    /// Start
    /// </summary>
    void Start()
    {
        StartCoroutine(SpawnBombordira());
    }

    /// <summary>
    /// Раскидать Цели
    /// </summary>
    void setRandomPos()
    {

        for (int h = 0; h < Targets.Length; h++)
        {

            // With the defaults, x falls in -7..2.8, which keeps targets out of the right part of
            // the area, and y falls in -4..4.
            Vector2 randomPos = new Vector2(Random.Range(-SpawnsPositionPredel.x, PredX), Random.Range(-SpawnsPositionPredel.y, SpawnsPositionPredel.y));
            Targets[h].transform.position = randomPos;

            //Активация зоны взрыва
            if (Targets[h].gameObject.GetComponent<TargetBoss>() != null)
            {
                // Only TargetBoss components are armed here. A plain Target on a child is ignored.
                Targets[h].gameObject.GetComponent<TargetBoss>().OnTargetEd();
            }
        }

    }

    /// <summary>
    /// Спавн бомбардировщика
    /// </summary>
    IEnumerator SpawnBombordira()
    {
        //Спавн бомбардировщка 
        {
            // The bomber spawns at x = 9, with y picked between 2 and 4.6, and is left unparented,
            // so it outlives this object.
            Vector2 spawnBombordir = new Vector2(9, Random.Range(2, 4.6f));
            Instantiate(Bombordir, spawnBombordir, Quaternion.identity);
            yield return new WaitForSeconds(0.4f);
        }

       
       

        //Раскидываем бомбы
        setRandomPos();

        yield return new WaitForSeconds(1.2f);

        //Потраяхивание камеры
        CameraShake.Shake(0.4f, 0.4f);

        yield return new WaitForSeconds(0.8f);

        //Отключение бомбардировщика
        Destroy(gameObject);
    }
}
