/*
 * Sways this object around Z. Every _time seconds it picks a random target angle between ScattMin
 * and ScattMax, and each frame it eases the local rotation toward that angle.
 */
using UnityEngine;

public class PulemetRotae : MonoBehaviour
{
    /// <summary>
    /// Скорость вращения
    /// </summary>
    public float speed;

    /// <summary>
    /// Вращение по Z
    /// </summary>
    public float ScattMin;
    public float ScattMax = 1;

    public float _time = 3;
    private float timeR;
    float zRand;

    /// <summary>
    /// Start
    /// </summary>
    void Start()
    {
        timeR = _time;
        // A first target angle is picked at once, so the sway starts without waiting for the
        // timer.
        zRand = Random.Range(ScattMin, ScattMax);
    }

    /// <summary>
    /// Обновления
    /// </summary>
    void Update()
    {
        timeR -= Time.deltaTime;
        if(timeR <= 0)
        {
            zRand = Random.Range(ScattMin, ScattMax);
            timeR = _time;
        }

        // The Lerp moves speed × deltaTime of the remaining gap each frame. For example, with
        // speed 2 at 60 fps it covers about 3% per frame, so the motion slows as it nears the
        // angle.
        transform.localRotation = Quaternion.Lerp(transform.localRotation, Quaternion.Euler(0, 0, zRand), speed * Time.deltaTime);
    }

   
}
