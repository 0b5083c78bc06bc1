/*
 * Runs an enemy that flashes on every hit and turns into its next stage when its HP runs out.
 * Start picks the explosion prefab by Id_Booms and caches the SpriteRenderer, the ManagerGame
 * found under the "MG" tag, and that object's ManagerBolts, all of which SetDamageEnemy needs. The
 * killing hit removes the object from ObjectsList, counts a kill, calls SpawnsBolts with 10, adds
 * scorePrice, and spawns the explosion and NextStage in its place.
 */
using UnityEngine;
using System.Collections;

public class Baiker_1stage : MonoBehaviour {

    public float HP;
    public int scorePrice;
    private GameObject boom;
    public int Id_Booms;

    private SpriteRenderer sp;
    private ManagerGame mg;
    private ManagerBolts mb;

    public GameObject NextStage;

    public bool Destroed = true;

    // Use this for initialization
    void Start()
    {
        Selectboom();
        sp = GetComponent<SpriteRenderer>();
        mg=  GameObject.FindGameObjectWithTag("MG").gameObject.GetComponent<ManagerGame>();
        mb = mg.GetComponent<ManagerBolts>();

    }

	// Update is called once per frame
	void Update () {
	
	}


    public void SetDamageEnemy(float damage)
    {
        StartCoroutine(Fade());

        HP -= damage;
        // True only on the hit that crosses zero. HP 5 and damage 8 give -3, and -3 + 8 > 0, so it
        // fires. A later hit of 2 gives -5, and -5 + 2 < 0, so it does not. A kept object
        // (Destroed false) therefore rewards only once.
        if (HP <= 0 && HP + damage > 0)
        {

            mg.ObjectsList.Remove(gameObject);
            mg.GetComponent<ManagerUi>().panelGameOver.countKill++;
            mb.SpawnsBolts(10, transform.position);
           
            mg.AddScore(scorePrice);                  
            Instantiate(boom, transform.position, transform.rotation);
            Instantiate(NextStage, transform.position, transform.rotation);
            if (Destroed)
            {
                Destroy(gameObject);
            }
            
        }

    }

    void Selectboom()
    {
        switch (Id_Booms)
        {
            case 0:
                boom = Resources.Load("Booms/Booms1") as GameObject;
                break;
            case 1:
                boom = Resources.Load("Booms/Booms1") as GameObject;
                break;
            case 2:
                boom = Resources.Load("Booms/Booms2") as GameObject;
                break;
            

        }
    }
    IEnumerator Fade()
    {
        float _time = 0;
        float timer = 0.4f;
        while (_time < timer && sp != null)
        {
            _time += Time.deltaTime;
            sp.color = Color.Lerp(Color.red, Color.white, _time / timer);

            yield return null;
        }
    }
}
