/*
 * Counts seconds since Start into CurrentTime and copies ManagerGame.Score into CurrentPTS every
 * frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LevelTimer : MonoBehaviour
{
    private ManagerGame _MG;
    public float CurrentTime;
    private float time = 0;
    public float CurrentPTS;
    public string ThisTimerName;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(TimerLvl());
        _MG = gameObject.GetComponent<ManagerGame>();
    }

    // Update is called once per frame
    void Update()
    {
        CurrentPTS = _MG.Score;
    }

    IEnumerator TimerLvl()
    {
        // Time only grows, so this runs until ManagerGame stops it; pausing at timeScale 0 freezes
        // it.
        while (time >=0)
        {
            time += Time.deltaTime;
            CurrentTime += Time.deltaTime;
            yield return null;
        }
    }
}
