/*
 * Handles the logo screen. The first Continue press shows a profile dialog and marks the first run
 * in PlayerPrefs, and later presses go to MainMenu. OK stores the name and age, using Player and
 * 00 when a field is blank.
 */
using UnityEngine;
using UnityEngine.UI;

public class LogoScreenScrip : MonoBehaviour {

	public GameObject ProfileDialog;
	public GameObject CountineButton;
	public GameObject TapToCountine;

	public InputField Name,Age;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void CountinueButtonClicked()
	{
		// The key reads 0 until set, so only the first press opens the dialog.
		int FirstTime = PlayerPrefs.GetInt ("FirstTimeLogoScreen");
		if (FirstTime == 0) {
			ProfileDialog.SetActive (true);
			CountineButton.SetActive (false);
			TapToCountine.SetActive (false);
			PlayerPrefs.SetInt ("FirstTimeLogoScreen",1);
		} else {
			Application.LoadLevel ("MainMenu");
		}
	}

	public void OkButtonClicked()
	{
		string name = Name.text;
		string age = Age.text;
		
		if (name == string.Empty) {
			PlayerPrefs.SetString ("UserName", "Player");
		} else {
			PlayerPrefs.SetString ("UserName", name);
		}
		if (age == string.Empty) {
			PlayerPrefs.SetString ("UserAge", "00");
		} else {
			PlayerPrefs.SetString ("UserAge", age);
		}
		
		Application.LoadLevel ("MainMenu");
	}
	
}
