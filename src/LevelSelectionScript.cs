/*
 * Level select screen: it unlocks levels from the saved totalLevels count and loads the chosen
 * level's scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectionScript : MonoBehaviour
{
    public GameObject[] locks;
    // Use this for initialization
    void Start() {
        int totalLevels = PlayerPrefs.GetInt("totalLevels",1);
        // Locks all ten first, then unlocks the first totalLevels; for example, totalLevels 3
        // leaves locks 0 to 2 hidden, so locks needs at least that many entries.
        for (int i = 0; i < 10; i++)
        {
            locks[i].SetActive(true);
        }

        for (int i = 0; i < totalLevels; i++)
        {
            locks[i].SetActive(false);
        }
    }

    public void LevelButtonClicked(int level)
    {
		GameObject.Find("buttonclick").audio.Play();
        PlayerPrefs.SetInt("CurrentLeve1", level);
        GameObject.Find("Loading").GetComponent<Image>().enabled = true;
        // The button index is zero-based, so level 0 loads scene Level1.
        Application.LoadLevel("Level"+(level+1));
       
    }

    // Update is called once per frame
    void Update() {

    }

    public void BackButtonClicked()
    {
		GameObject.Find("buttonclick").audio.Play();
        Application.LoadLevel("BusSelection");
    }
}
