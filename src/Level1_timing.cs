using UnityEngine;

public class Level1_timing : MonoBehaviour 
{

    public float timer;

    private float timerDown;

    public float Level1TimeRecord = 10000000;

	// Use this for initialization
	void Start () 
    {

    }
	
	// Update is called once per frame
	void Update () 
    {
       
	
	}
}
