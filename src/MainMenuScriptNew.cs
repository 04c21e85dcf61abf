/*
 * Main menu controller that switches between the menu buttons, a rate dialog and an exit dialog,
 * playing the buttonclick sound on each button. Start counts menu visits in PlayerPrefs to decide
 * whether to ask for a rating, and the Escape key opens the exit dialog. Other buttons load the
 * BusSelection scene or open store pages.
 */
using UnityEngine;
using HutongGames.PlayMaker.Actions;

public class MainMenuScriptNew : MonoBehaviour {
	public GameObject MainMenuButtons;
	public GameObject RateUsDialog;
	public GameObject ExitDialog;

	// Use this for initialization
	void Start () {
	
		RateUsDialog.SetActive (false);
		ExitDialog.SetActive (false);
		MainMenuButtons.SetActive (true);

		// The counter starts at 1 and grows on each Start, so visit n reads n and the prompt
		// appears on visits 3, 6, 9 while AlreadyRated is 0.
		int trackVal = PlayerPrefs.GetInt ("ShowRateDialog", 1);
		int alreadyRated = PlayerPrefs.GetInt ("AlreadyRated", 0);
		if (alreadyRated == 0 && trackVal % 3 == 0) {
			ShowRateDialog();		
		}
		trackVal = trackVal + 1;

		PlayerPrefs.SetInt ("ShowRateDialog", trackVal);  
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			ShowExitDialog();	
		}
	}

	public void ShowRateDialog(){
		RateUsDialog.SetActive (true);
		MainMenuButtons.SetActive (false);
	}

	public void LikeButtonClicked(){
		GameObject.Find("buttonclick").audio.Play();
		// Setting AlreadyRated stops Start from ever prompting again.
		PlayerPrefs.SetInt ("AlreadyRated", 1);
		RateUsDialog.SetActive (false);
		MainMenuButtons.SetActive (true);
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.garbage.dump.truck.driver");
	}

	public void LaterButtonClicked(){
		GameObject.Find("buttonclick").audio.Play();
		RateUsDialog.SetActive (false);
		MainMenuButtons.SetActive (true);
	}

	public void ShowExitDialog(){
		MainMenuButtons.SetActive (false);
		ExitDialog.SetActive (true);
	}

	public void YesButtonClicked(){
		GameObject.Find("buttonclick").audio.Play();
		Application.Quit ();
	}

	public void NoButtonClicked(){
		GameObject.Find("buttonclick").audio.Play();
		MainMenuButtons.SetActive (true);
		ExitDialog.SetActive (false);
	}

	public void QuitButtonClicked(){
		GameObject.Find("buttonclick").audio.Play();
		ShowExitDialog ();
	}

	public void ShowRoomButtonClicked(){
		GameObject.Find("buttonclick").audio.Play();
		Application.LoadLevel ("BusSelection");
	}

	public void DrivebuttonClicked()
	{
        // The interstitial ad is requested before the click sound and the scene load.
        AdMediator.showInterstitial();
		GameObject.Find("buttonclick").audio.Play();
		Application.LoadLevel ("BusSelection");
	}

	public void MoreAppsButtonClicked(){
		GameObject.Find("buttonclick").audio.Play();
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Developer");
	}

	/// <summary>
	/// Opens whatever URL the caller passes, unlike the fixed store page in MoreAppsButtonClicked.
	/// </summary>
	public void NewMoreAppMethod(string url){
		GameObject.Find("buttonclick").audio.Play();
		Application.OpenURL (url);
	}
}
