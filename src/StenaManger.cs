using UnityEngine;

public class StenaManger : MonoBehaviour
{
    //Distructed parts of magnit
    private GameObject DestroidMagnitUp;
    private GameObject DestroidMagnitDown;

    //Booms
    private GameObject Booms;

    //Count destroed magnit
    private int count;
    private Rigidbody2D rb;

    /// <summary>
    /// Awake
    /// </summary>
    void Awake()
    {
        DestroidMagnitUp = transform.GetChild(0).gameObject;
        DestroidMagnitDown = transform.GetChild(1).gameObject;
        Booms = transform.GetChild(2).gameObject;
        rb = GetComponent<Rigidbody2D>();
    }


    /// <summary>
    /// Start
    /// </summary>
    void Start()
    {
        //Disable part of magnits
        DestroidMagnitUp.SetActive(false);
        DestroidMagnitDown.SetActive(false);

        //Turn off gravity
        rb.isKinematic = true;

        //Disable booms
        Booms.SetActive(false);
        transform.position = new Vector2(transform.position.x, 0);
    }

    /// <summary>
    /// Change count of destroid magnit
    /// </summary>
    public void AddCountDestroyMagnit(int idMagnits, Vector3 posMagnite)
    {
        count++;
         
        //If count key == 2 then destroid Meganit
        if (count == 2)
        {
            Booms.SetActive(true);
            Booms.transform.DetachChildren();
            Destroy(gameObject, 0.2f);
        }

        switch (idMagnits)
        {
            case 1:
                DestroidMagnitUp.SetActive(true);
                break;
            case 2:
                DestroidMagnitDown.SetActive(true);
                break;
        }
       
        
    }
}
