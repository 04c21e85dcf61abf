/*
 * Runs the level-lost screen. Like the win screen, it shows an interstitial ad and adds a random
 * fuel amount and its derived distance to PlayerPrefs totals. The XP shown comes from
 * levelFailPrice, which Start zeroes for all ten levels, and no cash is added. Home and Restart
 * restore normal time scale first.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameOverScript : MonoBehaviour {
	public Text cashText;
	public Text fuelText;
	public Text distanceText;
	public int[] levelFailPrice;
	int levelFuel;


	// Use this for initialization
	void Start () {

		AdMediator.showInterstitial ();

		// This overwrites the Inspector values, so every level shows XP 0; the array needs ten or
		// more entries.
		for (int i = 0; i < 10; i++) {
			levelFailPrice[i] = 0;
		}

		// Fuel before distance, because distance is computed from this level's fuel.
		GetLevelFailPrice ();
		GetFuelText ();
		GetDistanceText ();
	}

	
	void GetDistanceText()
	{
		// Distance is 20 Km per litre of this level's fuel.
		int distanceCovered = levelFuel * 20;
		distanceText.text = distanceCovered + " Km";
		int totalDistance = PlayerPrefs.GetInt ("DistanceCoverd");
		totalDistance += distanceCovered;
		PlayerPrefs.SetInt ("DistanceCoverd", totalDistance);
	}

	void GetFuelText()
	{
		// Range excludes 20, so fuel is 1 to 19 litres, and the distance below is 20 to 380 Km.
		int fuelQty = UnityEngine.Random.Range (1, 20);
		levelFuel = fuelQty;
		fuelText.text = fuelQty.ToString () + " Ltr";
		int totalFuel = PlayerPrefs.GetInt ("FuelUsed");
		totalFuel += fuelQty;
		PlayerPrefs.SetInt ("FuelUsed", totalFuel);


	}

	// Update is called once per frame
	void Update () {

	}

	public void Home()
	{
		GameObject.Find ("buttonclick").audio.Play ();
		Time.timeScale = 1f;
		Application.LoadLevel ("MainMenu");
	}

	public void Restart()
	{
		GameObject.Find ("buttonclick").audio.Play ();
		Time.timeScale = 1f;
		// Reloads the current scene by build index, restarting the same level.
		Application.LoadLevel (Application.loadedLevel);
	}
	void GetLevelFailPrice()
	{
		// Scenes not named Level1 to Level10 leave cashText as the scene set it.
		if (Application.loadedLevelName == "Level1") {
			cashText.text = "XP " + levelFailPrice [0];
		} else if (Application.loadedLevelName == "Level2") {
			cashText.text = "XP " + levelFailPrice [1];
		} else if (Application.loadedLevelName == "Level3") {
			cashText.text = "XP " + levelFailPrice [2];
		} else if (Application.loadedLevelName == "Level4") {
			cashText.text = "XP " + levelFailPrice [3];
		} else if (Application.loadedLevelName == "Level5") {
			cashText.text = "XP " + levelFailPrice [4];
		} else if (Application.loadedLevelName == "Level6") {
			cashText.text = "XP " + levelFailPrice [5];
		} else if (Application.loadedLevelName == "Level7") {
			cashText.text = "XP " + levelFailPrice [6];
		} else if (Application.loadedLevelName == "Level8") {
			cashText.text = "XP " + levelFailPrice [7];
		} else if (Application.loadedLevelName == "Level9") {
			cashText.text = "XP " + levelFailPrice [8];
		} else if (Application.loadedLevelName == "Level10") {
			cashText.text = "XP " + levelFailPrice [9];
		}
	}
}
