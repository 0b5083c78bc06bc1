/*
 * Reads ten saved level record times once at Start, awards stars, and stores the total under "SC".
 */
using UnityEngine;

public class StarCounter : MonoBehaviour {

	public float RecordTimeLvl1;
	public float RecordTimeLvl2;
	public float RecordTimeLvl3;
	public float RecordTimeLvl4;
	public float RecordTimeLvl5;
	public float RecordTimeLvl6;
	public float RecordTimeLvl7;
	public float RecordTimeLvl8;
	public float RecordTimeLvl9;
	public float RecordTimeLvl10;

	/// <summary>
	/// Starts from its inspector value, so stars are added to whatever is set there.
	/// </summary>
	public int StarsCount;


	// Use this for initialization
	void Start () {
		RecordTimeLvl1 = PlayerPrefs.GetFloat("SavedLVL1Record");
		RecordTimeLvl2 = PlayerPrefs.GetFloat("SavedLVL2Record");
		RecordTimeLvl3 = PlayerPrefs.GetFloat("SavedLVL3Record");
		RecordTimeLvl4 = PlayerPrefs.GetFloat("SavedLVL4Record");
		RecordTimeLvl5 = PlayerPrefs.GetFloat("SavedLVL5Record");
		RecordTimeLvl6 = PlayerPrefs.GetFloat("SavedLVL6Record");
		RecordTimeLvl7 = PlayerPrefs.GetFloat("SavedLVL7Record");
		RecordTimeLvl8 = PlayerPrefs.GetFloat("SavedLVL8Record");
		RecordTimeLvl9 = PlayerPrefs.GetFloat("SavedLVL9Record");
		RecordTimeLvl10 = PlayerPrefs.GetFloat("SavedLVL10Record");

		// A record of 61.0 or less adds 3; for example, 58.5 earns 3 and 61.2 earns none. A
		// missing key reads as 0 and also passes.
		if (RecordTimeLvl1 <= 61.0f) {
			StarsCount = StarsCount + 3;
		}
		// Each Start overwrites "SC" with this count, and Save writes it out immediately.
		PlayerPrefs.SetInt("SC",StarsCount);
		PlayerPrefs.Save();
		
	}
	
	// Update is called once per frame
	void Update () {

	}
}
