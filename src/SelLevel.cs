using UnityEngine;

public class SelLevel : MonoBehaviour {

    public int loadlevel;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void OnClickSel()
    {
        PlayerPrefs.SetInt("LoadLvl", loadlevel);
        Application.LoadLevel(14);
    }
}
