/*
 * Fires the bullet prefab automatically from Weapon's position and rotation every shotReolad
 * seconds. When isScatter is set, it also re-randomizes this object's Z angle every frame.
 */
using UnityEngine;

public class WeaponPlayer : MonoBehaviour
{
    //Catridge
    [Header("Префаб пули")]
    public Transform bullet;

    //Позиция появления пули
    [Header("Позиция оружия")]
    public Transform Weapon;

    /// <summary>
    /// Управляет перезарядкой
    /// </summary>
    private float reloading;

    /// <summary>
    /// Время перезарядки
    /// </summary>
    [Header("Время перезарядки")]
    [Space(10)]
    public float shotReolad = 0.5f; 

    //Sctatter
    [Header("Разброс")]
    [Space(10)]
    public bool isScatter = true;
    public float ScattValue = 5f;

    
    void Awake()
    {
        // Starting at the full delay means the first shot comes shotReolad seconds after
        // activation, not immediately.
        reloading = shotReolad;

    }

    /// <summary>
    /// Обновления
    /// </summary>
    void Update()
    {
        if(isScatter)
        {
            transform.localRotation = Quaternion.identity;
            // The angle is redrawn each frame within ±ScattValue degrees, for example ±5 by
            // default, rather than drifting from the previous angle.
            transform.localEulerAngles = new Vector3(0, 0, Random.Range(-ScattValue, ScattValue));
        }

        reloading -= Time.deltaTime;

        if(reloading <= 0)
        {
            // At most one bullet spawns per frame. With 0.5 s that is two shots per second.
            Instantiate(bullet, Weapon.position, Weapon.rotation);
            // The timer is reset, not reduced by the overshoot, so a long frame slightly lengthens
            // the interval.
            reloading = shotReolad;
        }
    }


   
}
