using UnityEngine;
using UnityEngine.UI;

public class DevelopersPanel : MonoBehaviour {

    public GameObject devPanel;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void ActivePanelDev()
    {
        devPanel.SetActive(true);
    }

    public void DeactivePanelDev()
    {
        devPanel.SetActive(false);
    }

}
