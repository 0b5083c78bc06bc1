/*
 * Keeps a fixed pool of MaxCountBolts bolts, each a random prefab from boltes, created inactive at
 * defPosbolts in Start. SpawnsBolts reuses inactive bolts instead of instantiating new ones.
 */
using System.Collections.Generic;
using UnityEngine;

public class ManagerBolts : MonoBehaviour
{
    [SerializeField] private int MaxCountBolts;
    [SerializeField] private GameObject[] boltes;
    [SerializeField] private Vector2 defPosbolts;

    [SerializeField] private List<GameObject> bolts = new List<GameObject>();
    void Start()
    {
        for (int i = 0; i < MaxCountBolts; i++)
        {
            GameObject instantiateBolt = Instantiate(boltes[Random.Range(0, boltes.Length)], defPosbolts, Quaternion.identity);
            instantiateBolt.SetActive(false);
            bolts.Add(instantiateBolt);
        }
    }
    public void SpawnsBolts(int CountSpawnBolts, Vector2 PositionBolt)
    {
        if (bolts!=null)
        {

            // Each requested bolt takes the first inactive pool entry, and a request finds nothing
            // once all are active: with a pool of 3 and 1 active, a call for 3 activates only 2.
            for (int i = 0; i < CountSpawnBolts; i++)
            {
                for (int j = 0; j < bolts.Count; j++)
                {
                    if (!bolts[j].activeInHierarchy)
                    {
                        bolts[j].gameObject.SetActive(true);
                        bolts[j].transform.position = PositionBolt;
                        // Called after the move, so SetMidlePos sees the new position.
                        bolts[j].GetComponent<BoltController>().SetMidlePos();
                        break;
                    }
                }
            }
        }
    }
}
