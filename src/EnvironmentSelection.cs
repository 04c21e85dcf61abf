using UnityEngine;

public class EnvironmentSelection : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	public void BackButtonClicked()
	{
		Application.LoadLevel ("MainMenu");
	}

	/// <summary>
	/// The index comes from the button's event argument and is read later by EnviormentHandler,
	/// which expects 1 to 4.
	/// </summary>
	public void EnvironmentButtonClicked(int index)
	{
		GameConstants.enviormentNo = index;
		Application.LoadLevel ("LevelSelection");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
