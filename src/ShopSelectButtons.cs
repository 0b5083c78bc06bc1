/*
 * Button handlers for the menu and shop. Back and Next step the ShopScroll found under the
 * "Canvas" tag, while the other three load scenes by the build indices set in the inspector.
 */
using UnityEngine;

public class ShopSelectButtons : MonoBehaviour {

	ShopScroll _SS;


	public int LvlShopNumber;
	public int LvlBackNumber;
	public int LvlLevelSelect;

	// Use this for initialization
	void Start () {
		_SS = GameObject.FindGameObjectWithTag ("Canvas").GetComponent<ShopScroll>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}



	public void OnClickLvlBack () {
		// There is no bound here; ShopScroll clamps SlotCount to 1–9 on its next Update.
		_SS.SlotCount--;
	}

	public void OnClickLvlNext () {
		_SS.SlotCount++;
	}

	public void OnClickShop () {
		Application.LoadLevel (LvlShopNumber);
	}

	public void OnClickBack () {
		Application.LoadLevel (LvlBackNumber);
	}

	public void OnClickSingle () {
		Application.LoadLevel (LvlLevelSelect);
	}
}
