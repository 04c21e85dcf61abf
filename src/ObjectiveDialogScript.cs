/*
 * Holds the level start behind an objective dialog: Extras are hidden at Start and shown when OK
 * is pressed, which also sets isGameStarted.
 */
using UnityEngine;

public class ObjectiveDialogScript : MonoBehaviour {
    public GameObject ObjectiveDialog;
    public GameObject[] Extras;

    public bool isGameStarted;
	// Use this for initialization
	void Start () {
        isGameStarted = false;
        HideAll();
	}

    public void HideAll()
    {
        foreach (GameObject g in Extras)
        {
            g.SetActive(false);
        }
    }

    public void ShowAll()
    {
        foreach (GameObject g in Extras)
        {
            g.SetActive(true);
        }
    }
    public void OkButtonClicked()
    {
        // Clears the shared animalPicked flag so a new run starts with nothing picked.
        GameConstants.animalPicked = false;
        isGameStarted = true;
        ObjectiveDialog.SetActive(false);
        ShowAll();
    }
	// Update is called once per frame
	void Update () {
	
	}
}
