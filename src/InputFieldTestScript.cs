using UnityEngine;

public class InputFieldTestScript : MonoBehaviour {

	public UnityEngine.UI.InputField inputfromuser;
	public GameObject Ok;

	// Use this for initialization
	void Start () {
	
	}
	
	public void OkButtonClicked()
	{
		// Copies the typed text onto the label that must be the first child of Ok.
		Ok.transform.GetChild (0).GetComponent<UnityEngine.UI.Text> ().text = inputfromuser.text;
	}

	// Update is called once per frame
	void Update () {
	
	}
}
