using UnityEngine;


public class GamePlaySceneBackHandler : MonoBehaviour {

	public GameObject pauseMenu;
	public string SelectionSceneName="LevelSelection";

	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () 
	{

		// The Android back button arrives as Escape, so it opens the pause menu during play.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			print ("pause show ho ja");
			pauseMenu.GetComponent<PauseMenuScript>().pausebuttonclicked();
		}



	}
}
