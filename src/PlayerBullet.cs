/*
 * Moves a player bullet each frame along direction. When it touches objects tagged Enemy, En_Bull,
 * En_Bayker or BossTurrel, it applies DamageBullet through that object's damage component and
 * removes itself from ManagerGame.ObjectsList. Unless it is a railgun shot, the bullet then
 * destroys itself, and for every tag except En_Bull it first spawns the impact effect.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlayerBullet : MonoBehaviour
{
    public float speed = 5;

    public float DamageBullet;

    /// <summary>
    /// Смотрит куда должна лететь пуля
    /// </summary>
    public Vector2 direction = new Vector2(0, 0);

    //Move
    private Vector2 movement;

    //RailGun
    public bool isRailGun = false;

    //Manager Game
    ManagerGame mg;

    //Boom effect object
    GameObject boom;

    /// <summary>
    /// Start
    /// </summary>
    void Start()
    {
        // The impact effect prefab must exist under a Resources folder at this path.
        boom = Resources.Load("Booms/Booms10") as GameObject;
        // An object tagged "MG" with a ManagerGame must be present when the bullet starts.
        mg = GameObject.FindGameObjectWithTag("MG").gameObject.GetComponent<ManagerGame>();
    }

    /// <summary>
    /// Update
    /// </summary>
    void Update()
    {
        //Движение
        movement = new Vector2(speed * direction.x * Time.deltaTime, speed * direction.y * Time.deltaTime);
        // Translate defaults to local space, so direction is read relative to the bullet's
        // rotation. For example, speed 5 with direction (0, 1) at 60 fps moves about 0.083 units
        // per frame.
        transform.Translate(movement);
    }


    /// <summary>
    /// Когда пуля взаимодействует с объектом
    /// </summary>
    /// <param name="coll"></param>
    private void OnTriggerEnter2D(Collider2D coll)
    {
        //Enemy Damage 
        if (coll.gameObject.tag == "Enemy")
        {

            // The bullet is removed from the list even when it is a railgun shot that keeps
            // flying.
            mg.ObjectsList.Remove(gameObject);

            HealhEnemy HE = coll.gameObject.GetComponent<HealhEnemy>();
            if (HE != null)
            {
                HE.SetDamageEnemy(DamageBullet);
            }

            // Railgun shots pass through and can hit several enemies.
            if (!isRailGun)
            {
                Instantiate(boom, transform.position, transform.rotation);
                Destroy(gameObject);
            }
        }

        //Enemy Damage Bullet
        if (coll.gameObject.tag == "En_Bull")
        {

            mg.ObjectsList.Remove(gameObject);

            BulletDestroing BD = coll.gameObject.GetComponent<BulletDestroing>();
            if (BD != null)
            {
                BD.SetDamageEnemy(DamageBullet);
            }

            if (!isRailGun)
            {
                // Hitting an enemy bullet spawns no impact effect.
                Destroy(gameObject);
            }
        }

        //Enemy Damage
        if (coll.gameObject.tag == "En_Bayker")
        {

            mg.ObjectsList.Remove(gameObject);

            Baiker_1stage HE = coll.gameObject.GetComponent<Baiker_1stage>();
            if (HE != null)
            {
                HE.SetDamageEnemy(DamageBullet);
            }

            if (!isRailGun)
            {
                Instantiate(boom, transform.position, transform.rotation);
                Destroy(gameObject);
            }
        }

        if (coll.gameObject.tag == "BossTurrel")
        {

            mg.ObjectsList.Remove(gameObject);

            // Boss turrets are damaged through the same Baiker_1stage component as bikers.
            Baiker_1stage HE = coll.gameObject.GetComponent<Baiker_1stage>();
            if (HE != null)
            {
                HE.SetDamageEnemy(DamageBullet);
            }

            if (!isRailGun)
            {
                Instantiate(boom, transform.position, transform.rotation);
                Destroy(gameObject);
            }
        }
    }
}
