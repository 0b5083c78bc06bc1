/*
 * Each frame, watches this object's HealhEnemy. When HP reaches zero, it reports its id and
 * position to the StenaManger on its parent and destroys itself.
 */
using UnityEngine;

public class HelperStenaManger : MonoBehaviour
{
    //Manager Stena
    public StenaManger stenaManger;

    //Magnit Hp
    public HealhEnemy this_Hp;

    //ID
    public int idMagnit;

    /// <summary>
    /// Start
    /// </summary>
    void Start()
    {
        // The parent must carry a StenaManger, or the report in Update fails.
        stenaManger = transform.parent.GetComponent<StenaManger>();
        this_Hp = GetComponent<HealhEnemy>();
    }

    void Update()
    {
        if (this_Hp.HP <= 0)
        {
            // Destroy takes effect at the end of the frame, so each magnet reports once.
            stenaManger.AddCountDestroyMagnit(idMagnit, transform.position);
            Destroy(gameObject);
        }

    }

}
