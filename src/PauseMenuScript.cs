using UnityEngine;

/// <summary>
/// This script controls the stuff in pause dialogue box during the gameplay
/// </summary>
public class PauseMenuScript : MonoBehaviour
{
	public GameObject PauseDailog;
	public GameObject buttonschecked;
	public GameObject steeringchecked;
	public GameObject Steering;
	public GameObject LeftButton;
	public GameObject RightButton;
	// Use this for initialization
	void Start ()
	{
		
	}
	// Update is called once per frame
	void Update ()
	{
		
	}


	/// <summary>
	/// Whens the pause button clicked.
	/// </summary>
	public void pausebuttonclicked ()
	{

		// Time scale 0 stops physics and all Time.deltaTime-driven movement until
		// ResumeButtonclicked sets it back to 1.
		AdMediator.showInterstitial();
		GameObject.Find ("buttonclick").audio.Play ();
		showPauseMenu ();
		Time.timeScale = 0;
	}

	/// <summary>
	/// shows puase menu
	/// </summary>
	void showPauseMenu ()
	{
		PauseDailog.SetActive (true);
	}

	/// <summary>
	/// Hides puase menu
	/// </summary>
	void HidePauseMenu ()
	{
		PauseDailog.SetActive (false);
	}

	/// <summary>
	/// Whens the resume button clicked Hides pausemenu and resumes game
	/// </summary>
	public void ResumeButtonclicked ()
	{
		GameObject.Find ("buttonclick").audio.Play ();
		HidePauseMenu ();
		Time.timeScale = 1;

	}
	/// <summary>
	/// When the Buttons are clicked from Option in pause menu
	/// </summary>
	public void ButtonsOptionClicked ()
	{
		// ControlsType is saved in PlayerPrefs, with 1 for left/right buttons and 2 for the
		// steering wheel. The check objects are switched opposite to the chosen option.
		PlayerPrefs.SetInt ("ControlsType", 1);
		buttonschecked.SetActive (false);
		steeringchecked.SetActive (true);
		LeftButton.SetActive (true);
		RightButton.SetActive (true);
		Steering.SetActive (false);
	}
	/// <summary>
	///  When the Steering Option is clicked from option in pause menu.
	/// </summary>
	public void SteeringOptionClicked ()
	{
		PlayerPrefs.SetInt ("ControlsType", 2);
		buttonschecked.SetActive (true);
		steeringchecked.SetActive (false);
		LeftButton.SetActive (false);
		RightButton.SetActive (false);
		Steering.SetActive (true);
	}
}
