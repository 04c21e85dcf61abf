/*
 * Runs the level-won screen. On start, it shows an interstitial ad, fills levelWinPrice with 1000
 * to 10000, awards XP for the loaded level, then records a random fuel amount and a distance
 * derived from it, adding each to running totals in PlayerPrefs. Home and Next restore normal time
 * scale before loading a scene. Next also advances the stored level counter and picks the
 * following level scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameCompleteScript : MonoBehaviour {

	public Text cashText;
	public Text fuelText;
	public Text distanceText;
	public int[] levelWinPrice;
	int levelFuel;

	// Use this for initialization
	void Start () {

		AdMediator.showInterstitial ();

		// The Inspector array needs at least ten entries; entry i becomes (i+1)*1000, so Level3
		// pays 3000.
		for (int i = 0; i < 10; i++) {
			levelWinPrice[i] = (i+1) * 1000;
		}
	
		// Fuel must be recorded before distance, because distance reads this level's fuel.
		GetLevelWinPrice ();
		GetFuelText ();
		GetDistanceText ();

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Home()
	{
		GameObject.Find ("buttonclick").audio.Play ();
		// Restored before loading so the next scene does not inherit the time scale this one ran
		// under.
		Time.timeScale = 1f;
		Application.LoadLevel ("MainMenu");
	}

	public void Next()
	{
		GameObject.Find ("buttonclick").audio.Play ();
		Time.timeScale = 1f;
		// The stored value is incremented and saved, then incremented again for the scene name.
		// For example, stored 0 saves 1 and loads Level2, and stored 9 saves 10 and loads
		// MainMenu.
		int currentLevelno = PlayerPrefs.GetInt ("CurrentLeve1");
		currentLevelno++;
		PlayerPrefs.SetInt ("CurrentLeve1", currentLevelno);
		if (currentLevelno == 10)
		{
			Application.LoadLevel ("MainMenu");
			return;
		}
		currentLevelno++;
		Application.LoadLevel ("Level"+currentLevelno);
	}
	
	void GetDistanceText()
	{
		// 20 Km per litre of this level's fuel: 12 litres show and add 240 Km.
		int distanceCovered = levelFuel * 20;
		distanceText.text = distanceCovered + " Km";
		int totalDistance = PlayerPrefs.GetInt ("DistanceCoverd");
		totalDistance += distanceCovered;
		PlayerPrefs.SetInt ("DistanceCoverd", totalDistance);
	}
	
	void GetFuelText()
	{
		// Integer Random.Range excludes the upper bound, so fuel is 1 to 19 litres.
		int fuelQty = UnityEngine.Random.Range (1, 20);
		levelFuel = fuelQty;
		fuelText.text = fuelQty.ToString () + " Ltr";
		// A missing key reads as 0, so the first result starts the total from zero.
		int totalFuel = PlayerPrefs.GetInt ("FuelUsed");
		totalFuel += fuelQty;
		PlayerPrefs.SetInt ("FuelUsed", totalFuel);
	}
	
	void GetLevelWinPrice()
	{
		// Only scenes named Level1 to Level10 award XP; any other name leaves cashText and
		// UserCash unchanged.
		if (Application.loadedLevelName == "Level1") {
			cashText.text = "XP " + levelWinPrice [0];
			int cash = PlayerPrefs.GetInt ("UserCash");
			cash += levelWinPrice [0];
			PlayerPrefs.SetInt ("UserCash", cash);
		} else if (Application.loadedLevelName == "Level2") {
			cashText.text = "XP " + levelWinPrice [1];
			int cash = PlayerPrefs.GetInt ("UserCash");
			cash += levelWinPrice [1];
			PlayerPrefs.SetInt ("UserCash", cash);
		} else if (Application.loadedLevelName == "Level3") {
			cashText.text = "XP " + levelWinPrice [2];
			int cash = PlayerPrefs.GetInt ("UserCash");
			cash += levelWinPrice [2];
			PlayerPrefs.SetInt ("UserCash", cash);
		} else if (Application.loadedLevelName == "Level4") {
			cashText.text = "XP " + levelWinPrice [3];
			int cash = PlayerPrefs.GetInt ("UserCash");
			cash += levelWinPrice [3];
			PlayerPrefs.SetInt ("UserCash", cash);
		} else if (Application.loadedLevelName == "Level5") {
			cashText.text = "XP " + levelWinPrice [4];
			int cash = PlayerPrefs.GetInt ("UserCash");
			cash += levelWinPrice [4];
			PlayerPrefs.SetInt ("UserCash", cash);
		} else if (Application.loadedLevelName == "Level6") {
			cashText.text = "XP " + levelWinPrice [5];
			int cash = PlayerPrefs.GetInt ("UserCash");
			cash += levelWinPrice [5];
			PlayerPrefs.SetInt ("UserCash", cash);
		} else if (Application.loadedLevelName == "Level7") {
			cashText.text = "XP " + levelWinPrice [6];
			int cash = PlayerPrefs.GetInt ("UserCash");
			cash += levelWinPrice [6];
			PlayerPrefs.SetInt ("UserCash", cash);
		} else if (Application.loadedLevelName == "Level8") {
			cashText.text = "XP " + levelWinPrice [7];
			int cash = PlayerPrefs.GetInt ("UserCash");
			cash += levelWinPrice [7];
			PlayerPrefs.SetInt ("UserCash", cash);
		} else if (Application.loadedLevelName == "Level9") {
			cashText.text = "XP " + levelWinPrice [8];
			int cash = PlayerPrefs.GetInt ("UserCash");
			cash += levelWinPrice [8];
			PlayerPrefs.SetInt ("UserCash", cash);
		} else if (Application.loadedLevelName == "Level10") {
			cashText.text = "XP " + levelWinPrice [9];
			int cash = PlayerPrefs.GetInt ("UserCash");
			cash += levelWinPrice [9];
			PlayerPrefs.SetInt ("UserCash", cash);
		}
	}
}
