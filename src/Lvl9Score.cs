/*
 * Adds 50 points to the ManagerGame tagged "MG" once per second while this component runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Lvl9Score : MonoBehaviour
{
    private ManagerGame _MG;
    
    // Start is called before the first frame update
    void Start()
    {
        _MG = GameObject.FindGameObjectWithTag("MG").GetComponent<ManagerGame>();
        StartCoroutine(ScorePlus());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    IEnumerator ScorePlus()
    {
        yield return new WaitForSeconds(1);
        _MG.AddScore(50);
        // Starts itself again after each award; WaitForSeconds uses scaled time, so a pause stops
        // it.
        StartCoroutine(ScorePlus());
    }
}
