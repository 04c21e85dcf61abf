using UnityEngine;

/// <summary>
/// namage tutorial game objects for Garbage collection level tutorial.
/// </summary>
public class TutorialScript : MonoBehaviour
{
	public GameObject objectiveDialoge;
	public GameObject tutorialMenu;
	public GameObject[] tutorialImages;
	int levelNo;
	int currentTutorialImage;
	/// <summary>
	/// Use this for initialization
	/// </summary>
	void Start ()
	{
		// Stored value plus one. The tutorial menu shows only when the saved value is 0, and the
		// default of 1 gives 2.
		levelNo=PlayerPrefs.GetInt("CurrentLeve1",1)+1;
		currentTutorialImage = 0;
		if (levelNo == 1) {
			tutorialMenu.SetActive (true);
		} else {
			objectiveDialoge.SetActive(true);
		}
		
		tutorialImages [currentTutorialImage].SetActive (true);
	}
	/// <summary>
	/// next query
	/// </summary>
	public void nextButtonClicked ()
	{
		currentTutorialImage++;
		// Moving past the fourth image closes the tutorial, so only the first four images are ever
		// shown.
		if (currentTutorialImage == 4) {
			skipButtonClicked ();
			return;
		}
		tutorialImages [currentTutorialImage].SetActive (true);
		for (int a=0; a<tutorialImages.Length; a++) {
			if (currentTutorialImage != a) {
				tutorialImages [a].SetActive (false);
			}
			
		}
		
	}
	/// <summary>
	/// skip qury
	/// </summary>
	public void skipButtonClicked ()
	{
		tutorialMenu.SetActive (false);
		// The objective appears half a second after the tutorial closes.
		Invoke ("showObjective", 0.5f);
	}
	/// <summary>
	/// Shows  objective.
	/// </summary>
	void showObjective ()
	{
		objectiveDialoge.SetActive (true);
		
	}
	// Update is called once per frame
	void Update ()
	{
		
	}
}
