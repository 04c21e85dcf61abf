/*
 * Cycles four menu images, showing one at a time for six seconds each through a repeating invoke
 * that starts immediately.
 */
using UnityEngine;

public class MainMenuAnimationScript : MonoBehaviour {

	public GameObject img1;
	public GameObject img2;
	public GameObject img3;
	public GameObject img4;

	private int currentImg;

	// Use this for initialization
	void Start () {
		currentImg = 1;
		InvokeRepeating ("playAnimation", 0, 6f);
	}

	void playAnimation()
	{
		HideAll ();
		if (currentImg == 1) {
			img1.SetActive(true);
		} else if (currentImg == 2) {
			img2.SetActive(true);
		} else if (currentImg == 3) {
			img3.SetActive(true);
		} else if (currentImg == 4) {
			img4.SetActive(true);
		}
		// Wraps after 4 back to 1, giving the order 1, 2, 3, 4, 1.
		currentImg++;
		if (currentImg > 4) {
			currentImg = 1;
		}
		
	}


	void HideAll()
	{
		img1.SetActive(false);
		img2.SetActive(false);
		img3.SetActive(false);
		img4.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
