using UnityEngine;

/// <summary>
/// The level's game flow, one per gameplay scene: shows the win or the game-over dialog and stops time.
/// </summary>
public class GaldelorBhaiKiFarmaish : MonoBehaviour {

	// The dialogs carry GameCompleteScript and GameOverScript, which pay and record on Start.
	public GameObject GameCompleteDialog;
	public GameObject GameOverDialog;

	public void ShowGameComplete()
	{
		// Unlocks the next level for LevelSelectionScript: CurrentLeve1 is zero-based, so the level
		// after it is number CurrentLeve1 + 2, and there are ten.
		int totalLevels = PlayerPrefs.GetInt ("totalLevels", 1);
		PlayerPrefs.SetInt ("totalLevels", Mathf.Clamp (PlayerPrefs.GetInt ("CurrentLeve1") + 2, totalLevels, 10));
		GameCompleteDialog.SetActive (true);
		// The dialog's Home and Next set time back to 1.
		Time.timeScale = 0;
	}

	public void ShowGameOver()
	{
		GameOverDialog.SetActive (true);
		// The dialog's Home and Restart set time back to 1.
		Time.timeScale = 0;
	}
}
