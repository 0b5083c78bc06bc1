/*
 * Main-menu Play handler that plays the click sound, enables the Start button's Animator, and
 * reveals the Single and Coop buttons.
 */
using UnityEngine;

public class StartButton : MonoBehaviour {


	public GameObject Start_BT;
	public GameObject Single_BT;
	public GameObject Coop_BT;
	public GameObject SoundClick;

	AudioSource _AS; 

	// Use this for initialization
	void Start () {
		_AS = SoundClick.GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void onClickPlay () {
		_AS.Play ();
		Start_BT.GetComponent<Animator> ().enabled = true;
		// Called right away, so both buttons appear on the same click.
		OnAnimationEnded ();

	}

	public void OnAnimationEnded () {
		Coop_BT.SetActive (true);
		Single_BT.SetActive (true);
	}
}
