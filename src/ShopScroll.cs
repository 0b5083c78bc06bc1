/*
 * Drives a paged skin shop in which one of nine slot panels is visible at a time, chosen by
 * SlotCount, which the back and next buttons step. Every frame, Update rereads the selected skin
 * ("UseSkin") and eight ownership flags ("SSn1" to "SSn8") from PlayerPrefs. It then lights the
 * selected skin and dims the rest, swaps Buy for Use on owned slots, clamps SlotCount to 1–9,
 * hides the arrow at each end, and shows the matching panel. Because everything is recomputed from
 * PlayerPrefs, purchases and selections saved by UseBuyButtons appear on the next frame without
 * any call into this class.
 */
using UnityEngine;

public class ShopScroll : MonoBehaviour {

	/// <summary>
	/// A 1-based page index, held at 1 to 9 by the clamp in Update. ShopSelectButtons changes it
	/// directly by plus or minus one.
	/// </summary>
	public int SlotCount;
	public GameObject BT_Next;
	public GameObject BT_Back;
	/// <summary>
	/// A copy of the saved "UseSkin" value, where 0 to 8 match S0–S8 and LS0–LS8. Any other value
	/// leaves every skin unlit.
	/// </summary>
	public int CurrentSkin;

	/// <summary>
	/// Nine page panels, exactly one of which is active after each Update.
	/// </summary>
	[Header("Slots")]
	public GameObject Slot_1;
	public GameObject Slot_2;
	public GameObject Slot_3;
	public GameObject Slot_4;
	public GameObject Slot_5;
	public GameObject Slot_6;
	public GameObject Slot_7;
	public GameObject Slot_8;
	public GameObject Slot_9;

	/// <summary>
	/// Use and Buy buttons come in pairs numbered 1 to 8, and skin 0 has no such pair. Owned slots
	/// show Use, and all others show Buy.
	/// </summary>
	[Header("Use Buttons")]
	public GameObject Use_BT_1;
	public GameObject Use_BT_2;
	public GameObject Use_BT_3;
	public GameObject Use_BT_4;
	public GameObject Use_BT_5;
	public GameObject Use_BT_6;
	public GameObject Use_BT_7;
	public GameObject Use_BT_8;

	[Header("Buy Buttons")]
	public GameObject Buy_BT_1;
	public GameObject Buy_BT_2;
	public GameObject Buy_BT_3;
	public GameObject Buy_BT_4;
	public GameObject Buy_BT_5;
	public GameObject Buy_BT_6;
	public GameObject Buy_BT_7;
	public GameObject Buy_BT_8;

	/// <summary>
	/// Copies of "SSn1" to "SSn8". Only the value 1 counts as owned, and a missing key reads as 0,
	/// so the slot stays unbought.
	/// </summary>
	[Header("State Slots")]
	public int Slot_1_b;
	public int Slot_2_b;
	public int Slot_3_b;
	public int Slot_4_b;
	public int Slot_5_b;
	public int Slot_6_b;
	public int Slot_7_b;
	public int Slot_8_b;

	/// <summary>
	/// S and LS objects pair by index, and for each index exactly one of the two is active.
	/// </summary>
	[Header("Not Lighted Skins")]
	public GameObject S0;
	public GameObject S1;
	public GameObject S2;
	public GameObject S3;
	public GameObject S4;
	public GameObject S5;
	public GameObject S6;
	public GameObject S7;
	public GameObject S8;

	[Header("Lighted Skins")]
	public GameObject LS0;
	public GameObject LS1;
	public GameObject LS2;
	public GameObject LS3;
	public GameObject LS4;
	public GameObject LS5;
	public GameObject LS6;
	public GameObject LS7;
	public GameObject LS8;

	// Use this for initialization
	void Start () {
		// Start resets to page 1 and hides all panels. The first Update then shows Slot_1.
		SlotCount = 1;
		Slot_1.SetActive (false);
		Slot_2.SetActive (false);
		Slot_3.SetActive (false);
		Slot_4.SetActive (false);
		Slot_5.SetActive (false);
		Slot_6.SetActive (false);
		Slot_7.SetActive (false);
		Slot_8.SetActive (false);
		Slot_9.SetActive (false);


	}
	
	// Update is called once per frame
	public void Update () {
		// These reads come first so that the toggles below reflect storage as of this frame.
		CurrentSkin = PlayerPrefs.GetInt("UseSkin");
		Slot_1_b = PlayerPrefs.GetInt("SSn1");
		Slot_2_b = PlayerPrefs.GetInt("SSn2");
		Slot_3_b = PlayerPrefs.GetInt("SSn3");
		Slot_4_b = PlayerPrefs.GetInt("SSn4");
		Slot_5_b = PlayerPrefs.GetInt("SSn5");
		Slot_6_b = PlayerPrefs.GetInt("SSn6");
		Slot_7_b = PlayerPrefs.GetInt("SSn7");
		Slot_8_b = PlayerPrefs.GetInt("SSn8");

		// Each pair toggles on its own; for example, UseSkin 3 lights LS3 and leaves S0–S2 and
		// S4–S8 showing unlit.
		if (CurrentSkin == 0) {
			S0.SetActive (false);
			LS0.SetActive (true);
		} else {
			S0.SetActive (true);
			LS0.SetActive (false);
		}

		if (CurrentSkin == 1) {
			S1.SetActive (false);
			LS1.SetActive (true);
		} else {
			S1.SetActive (true);
			LS1.SetActive (false);
		}
		if (CurrentSkin == 2) {
			S2.SetActive (false);
			LS2.SetActive (true);
		} else {
			S2.SetActive (true);
			LS2.SetActive (false);
		}
		if (CurrentSkin == 3) {
			S3.SetActive (false);
			LS3.SetActive (true);
		} else {
			S3.SetActive (true);
			LS3.SetActive (false);
		}
		if (CurrentSkin == 4) {
			S4.SetActive (false);
			LS4.SetActive (true);
		} else {
			S4.SetActive (true);
			LS4.SetActive (false);
		}
		if (CurrentSkin == 5) {
			S5.SetActive (false);
			LS5.SetActive (true);
		} else {
			S5.SetActive (true);
			LS5.SetActive (false);
		}
		if (CurrentSkin == 6) {
			S6.SetActive (false);
			LS6.SetActive (true);
		} else {
			S6.SetActive (true);
			LS6.SetActive (false);
		}
		if (CurrentSkin == 7) {
			S7.SetActive (false);
			LS7.SetActive (true);
		} else {
			S7.SetActive (true);
			LS7.SetActive (false);
		}
		if (CurrentSkin == 8) {
			S8.SetActive (false);
			LS8.SetActive (true);
		} else {
			S8.SetActive (true);
			LS8.SetActive (false);
		}



		#region Buttons Update

		// Only 1 marks a purchase; 0 or any other value keeps the Buy button.
		if (Slot_1_b == 1) {
			Buy_BT_1.SetActive(false);
			Use_BT_1.SetActive(true);
		}
		else{
			Buy_BT_1.SetActive(true);
			Use_BT_1.SetActive(false);
		}

		if (Slot_2_b == 1) {
			Buy_BT_2.SetActive(false);
			Use_BT_2.SetActive(true);
		}
		else{
			Buy_BT_2.SetActive(true);
			Use_BT_2.SetActive(false);
		}

		if (Slot_3_b == 1) {
			Buy_BT_3.SetActive(false);
			Use_BT_3.SetActive(true);
		}
		else{
			Buy_BT_3.SetActive(true);
			Use_BT_3.SetActive(false);
		}

		if (Slot_4_b == 1) {
			Buy_BT_4.SetActive(false);
			Use_BT_4.SetActive(true);
		}
		else{
			Buy_BT_4.SetActive(true);
			Use_BT_4.SetActive(false);
		}

		if (Slot_5_b == 1) {
			Buy_BT_5.SetActive(false);
			Use_BT_5.SetActive(true);
		}
		else{
			Buy_BT_5.SetActive(true);
			Use_BT_5.SetActive(false);
		}

		if (Slot_6_b == 1) {
			Buy_BT_6.SetActive(false);
			Use_BT_6.SetActive(true);
		}
		else{
			Buy_BT_6.SetActive(true);
			Use_BT_6.SetActive(false);
		}

		if (Slot_7_b == 1) {
			Buy_BT_7.SetActive(false);
			Use_BT_7.SetActive(true);
		}
		else{
			Buy_BT_7.SetActive(true);
			Use_BT_7.SetActive(false);
		}

		if (Slot_8_b == 1) {
			Buy_BT_8.SetActive(false);
			Use_BT_8.SetActive(true);
		}
		else{
			Buy_BT_8.SetActive(true);
			Use_BT_8.SetActive(false);
		}
		#endregion	


		
		// The clamp runs before the arrow and panel logic, so a click that pushes SlotCount to 10
		// or 0 is pulled back to 9 or 1 and one panel still matches.
		if (SlotCount < 1) {
			SlotCount = 1;
		}
		if (SlotCount > 9) {
			SlotCount = 9;
		}


		// On page 1 only Next shows, and on page 9 only Back shows.
		if (SlotCount == 1) {
			BT_Back.SetActive (false);
		} else {
			BT_Back.SetActive (true);
		}

		if (SlotCount == 9) {
			BT_Next.SetActive (false);
		} else {
			BT_Next.SetActive (true);
		}



		// Each block activates one panel and deactivates the other eight. With SlotCount clamped
		// to 1–9, exactly one block runs per frame.
		if (SlotCount == 1) {
			Slot_1.SetActive (true);
			Slot_2.SetActive (false);
			Slot_3.SetActive (false);
			Slot_4.SetActive (false);
			Slot_5.SetActive (false);
			Slot_6.SetActive (false);
			Slot_7.SetActive (false);
			Slot_8.SetActive (false);
			Slot_9.SetActive (false);
		}
		if (SlotCount == 2) {
			Slot_1.SetActive (false);
			Slot_2.SetActive (true);
			Slot_3.SetActive (false);
			Slot_4.SetActive (false);
			Slot_5.SetActive (false);
			Slot_6.SetActive (false);
			Slot_7.SetActive (false);
			Slot_8.SetActive (false);
			Slot_9.SetActive (false);
		}
		if (SlotCount == 3) {
			Slot_1.SetActive (false);
			Slot_2.SetActive (false);
			Slot_3.SetActive (true);
			Slot_4.SetActive (false);
			Slot_5.SetActive (false);
			Slot_6.SetActive (false);
			Slot_7.SetActive (false);
			Slot_8.SetActive (false);
			Slot_9.SetActive (false);
		}
		if (SlotCount == 4) {
			Slot_1.SetActive (false);
			Slot_2.SetActive (false);
			Slot_3.SetActive (false);
			Slot_4.SetActive (true);
			Slot_5.SetActive (false);
			Slot_6.SetActive (false);
			Slot_7.SetActive (false);
			Slot_8.SetActive (false);
			Slot_9.SetActive (false);
		}
		if (SlotCount == 5) {
			Slot_1.SetActive (false);
			Slot_2.SetActive (false);
			Slot_3.SetActive (false);
			Slot_4.SetActive (false);
			Slot_5.SetActive (true);
			Slot_6.SetActive (false);
			Slot_7.SetActive (false);
			Slot_8.SetActive (false);
			Slot_9.SetActive (false);
		}
		if (SlotCount == 6) {
			Slot_1.SetActive (false);
			Slot_2.SetActive (false);
			Slot_3.SetActive (false);
			Slot_4.SetActive (false);
			Slot_5.SetActive (false);
			Slot_6.SetActive (true);
			Slot_7.SetActive (false);
			Slot_8.SetActive (false);
			Slot_9.SetActive (false);
		}
		if (SlotCount == 7) {
			Slot_1.SetActive (false);
			Slot_2.SetActive (false);
			Slot_3.SetActive (false);
			Slot_4.SetActive (false);
			Slot_5.SetActive (false);
			Slot_6.SetActive (false);
			Slot_7.SetActive (true);
			Slot_8.SetActive (false);
			Slot_9.SetActive (false);
		}
		if (SlotCount == 8) {
			Slot_1.SetActive (false);
			Slot_2.SetActive (false);
			Slot_3.SetActive (false);
			Slot_4.SetActive (false);
			Slot_5.SetActive (false);
			Slot_6.SetActive (false);
			Slot_7.SetActive (false);
			Slot_8.SetActive (true);
			Slot_9.SetActive (false);
		}
		if (SlotCount == 9) {
			Slot_1.SetActive (false);
			Slot_2.SetActive (false);
			Slot_3.SetActive (false);
			Slot_4.SetActive (false);
			Slot_5.SetActive (false);
			Slot_6.SetActive (false);
			Slot_7.SetActive (false);
			Slot_8.SetActive (false);
			Slot_9.SetActive (true);
		}
	}
}
