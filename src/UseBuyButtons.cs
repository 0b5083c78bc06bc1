/*
 * Shop actions for skins. Buying spends points stored as "PPTS" and sets the slot's key ("SSn1" to
 * "SSn8") to 1, and the Use handlers write the chosen index to "UseSkin". Update redraws the eight
 * prices and the balance each frame and reloads the balance, chosen skin and ownership flags, so
 * the fields match storage at the start of the frame. ShopScroll reads the same keys to pick Buy
 * or Use buttons and light the chosen skin. Every handler calls PlayerPrefs.Save right after
 * writing.
 */
using UnityEngine;
using UnityEngine.UI;

public class UseBuyButtons : MonoBehaviour {

	/// <summary>
	/// A float copy of "PPTS". The buy handlers compare against this cached value, which Update
	/// refreshed earlier in the frame.
	/// </summary>
	public float PlayerPTS;
	public int UsingSkin;
	public Text PPTStxt;

	/// <summary>
	/// These mirror "SSn1" to "SSn8", where 1 means bought.
	/// </summary>
	[Header("Slots")]
	public int Slot_Stat_new_1;
	public int Slot_Stat_new_2;
	public int Slot_Stat_new_3;
	public int Slot_Stat_new_4;
	public int Slot_Stat_new_5;
	public int Slot_Stat_new_6;
	public int Slot_Stat_new_7;
	public int Slot_Stat_new_8;

	/// <summary>
	/// Prices set in the inspector and written to txt1 to txt8 every frame.
	/// </summary>
	[Header("Costs")]
	public int Cost1;
	public int Cost2;
	public int Cost3;
	public int Cost4;
	public int Cost5;
	public int Cost6;
	public int Cost7;
	public int Cost8;

	[Header("Cost Text")]
	public Text txt1;
	public Text txt2;
	public Text txt3;
	public Text txt4;
	public Text txt5;
	public Text txt6;
	public Text txt7;
	public Text txt8;

	ShopScroll _SS;

	// Use this for initialization
	void Start () {
		_SS = GameObject.FindGameObjectWithTag ("Canvas").GetComponent<ShopScroll>();
		UsingSkin = PlayerPrefs.GetInt("UseSkin");
	}
	
	// Update is called once per frame
	void Update () {

		txt1.text = Cost1.ToString();
		txt2.text = Cost2.ToString();
		txt3.text = Cost3.ToString();
		txt4.text = Cost4.ToString();
		txt5.text = Cost5.ToString();
		txt6.text = Cost6.ToString();
		txt7.text = Cost7.ToString();
		txt8.text = Cost8.ToString();

		#region Slots

		// Reloaded each frame, so the balance text catches up with a purchase on the following
		// frame.
		PlayerPTS = PlayerPrefs.GetFloat("PPTS");
		PPTStxt.text = PlayerPTS.ToString();
		UsingSkin = PlayerPrefs.GetInt("UseSkin");
		Slot_Stat_new_1 = PlayerPrefs.GetInt("SSn1");
		Slot_Stat_new_2 = PlayerPrefs.GetInt("SSn2");
		Slot_Stat_new_3 = PlayerPrefs.GetInt("SSn3");
		Slot_Stat_new_4 = PlayerPrefs.GetInt("SSn4");
		Slot_Stat_new_5 = PlayerPrefs.GetInt("SSn5");
		Slot_Stat_new_6 = PlayerPrefs.GetInt("SSn6");
		Slot_Stat_new_7 = PlayerPrefs.GetInt("SSn7");
		Slot_Stat_new_8 = PlayerPrefs.GetInt("SSn8");
		#endregion


	}

	#region BuyScripts
	public void OnClickBuy1 () {
		// Equality is enough: 100 points against Cost1 of 100 leaves 0. The owned flag is not
		// consulted, so each successful click deducts the cost. The flag is written before the
		// balance, and a single Save flushes both.
		if (PlayerPTS >= Cost1) {
			Slot_Stat_new_1 = 1;
			PlayerPrefs.SetInt("SSn1", Slot_Stat_new_1);
			PlayerPTS = PlayerPTS - Cost1;
			PlayerPrefs.SetFloat("PPTS", PlayerPTS);
			PlayerPrefs.Save();
		}
	}
	/// <summary>
	/// Buy2 to Buy8 follow Buy1, each with its own cost and key.
	/// </summary>
	public void OnClickBuy2 () {
		if (PlayerPTS >= Cost2) {
			Slot_Stat_new_2 = 1;
			PlayerPrefs.SetInt("SSn2", Slot_Stat_new_2);
			PlayerPTS = PlayerPTS - Cost2;
			PlayerPrefs.SetFloat("PPTS", PlayerPTS);
			PlayerPrefs.Save();
		}
	}
	public void OnClickBuy3 () {
		if (PlayerPTS >= Cost3) {
			Slot_Stat_new_3 = 1;
			PlayerPrefs.SetInt("SSn3", Slot_Stat_new_3);
			PlayerPTS = PlayerPTS - Cost3;
			PlayerPrefs.SetFloat("PPTS", PlayerPTS);
			PlayerPrefs.Save();
		}
	}
	public void OnClickBuy4 () {
		if (PlayerPTS >= Cost4) {
			Slot_Stat_new_4 = 1;
			PlayerPrefs.SetInt("SSn4", Slot_Stat_new_4);
			PlayerPTS = PlayerPTS - Cost4;
			PlayerPrefs.SetFloat("PPTS", PlayerPTS);
			PlayerPrefs.Save();
		}
	}
	public void OnClickBuy5 () {
		if (PlayerPTS >= Cost5) {
			Slot_Stat_new_5 = 1;
			PlayerPrefs.SetInt("SSn5", Slot_Stat_new_5);
			PlayerPTS = PlayerPTS - Cost5;
			PlayerPrefs.SetFloat("PPTS", PlayerPTS);
			PlayerPrefs.Save();
		}
	}
	public void OnClickBuy6 () {
		if (PlayerPTS >= Cost6) {
			Slot_Stat_new_6 = 1;
			PlayerPrefs.SetInt("SSn6", Slot_Stat_new_6);
			PlayerPTS = PlayerPTS - Cost6;
			PlayerPrefs.SetFloat("PPTS", PlayerPTS);
			PlayerPrefs.Save();
		}
	}
	public void OnClickBuy7 () {
		if (PlayerPTS >= Cost7) {
			Slot_Stat_new_7 = 1;
			PlayerPrefs.SetInt("SSn7", Slot_Stat_new_7);
			PlayerPTS = PlayerPTS - Cost7;
			PlayerPrefs.SetFloat("PPTS", PlayerPTS);
			PlayerPrefs.Save();
		}
	}
	public void OnClickBuy8 () {
		if (PlayerPTS >= Cost8) {
			Slot_Stat_new_8 = 1;
			PlayerPrefs.SetInt("SSn8", Slot_Stat_new_8);
			PlayerPTS = PlayerPTS - Cost8;
			PlayerPrefs.SetFloat("PPTS", PlayerPTS);
			PlayerPrefs.Save();
		}
	}




	#endregion

	#region Usescripts
	/// <summary>
	/// Use handlers only record the index. Ownership is enforced by ShopScroll, which shows Use
	/// buttons 1–8 only for slots whose flag is 1.
	/// </summary>
	public void OnClickUse0 () {
		UsingSkin = 0;
		PlayerPrefs.SetInt("UseSkin", UsingSkin);
		PlayerPrefs.Save();
	}

	public void OnClickUse1 () {
		UsingSkin = 1;
		PlayerPrefs.SetInt("UseSkin", UsingSkin);
		PlayerPrefs.Save();
	}
	public void OnClickUse2 () {
		UsingSkin = 2;
		PlayerPrefs.SetInt("UseSkin", UsingSkin);
		PlayerPrefs.Save();
	}
	public void OnClickUse3 () {
		UsingSkin = 3;
		PlayerPrefs.SetInt("UseSkin", UsingSkin);
		PlayerPrefs.Save();
	}
	public void OnClickUse4 () {
		UsingSkin = 4;
		PlayerPrefs.SetInt("UseSkin", UsingSkin);
		PlayerPrefs.Save();
	}
	public void OnClickUse5 () {
		UsingSkin = 5;
		PlayerPrefs.SetInt("UseSkin", UsingSkin);
		PlayerPrefs.Save();
	}
	public void OnClickUse6 () {
		UsingSkin = 6;
		PlayerPrefs.SetInt("UseSkin", UsingSkin);
		PlayerPrefs.Save();
	}
	public void OnClickUse7 () {
		UsingSkin = 7;
		PlayerPrefs.SetInt("UseSkin", UsingSkin);
		PlayerPrefs.Save();
	}
	public void OnClickUse8 () {
		UsingSkin = 8;
		PlayerPrefs.SetInt("UseSkin", UsingSkin);
		PlayerPrefs.Save();
	}

	#endregion
}
