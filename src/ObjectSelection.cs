/*
 * Shows one of Objects at a time, starting with the first, and steps forward or back through them
 * with wraparound.
 */
using UnityEngine;

public class ObjectSelection : MonoBehaviour {
	public GameObject[] Objects;

	private int selectedObject;

	// Use this for initialization
	void Start () {
		selectedObject = 0;
		for(int i=0 ; i<Objects.Length ; i++)
		{
			Objects[i].SetActive(false);
		}
		SelectObject ();
	}

	void SelectObject()
	{
		Objects [selectedObject].SetActive (true);
	}

	public void SelectNextObject()
	{
		Objects [selectedObject].SetActive (false);
		selectedObject ++;
		// With three objects, next from index 2 wraps to 0, and previous from index 0 wraps to 2.
		if (selectedObject == Objects.Length) {
			selectedObject = 0;
		}
		SelectObject ();
	}

	public void SelectPreviousObject()
	{
		Objects[selectedObject].SetActive (false);
		selectedObject--;
		if (selectedObject == -1) {
			selectedObject = Objects.Length - 1;		
		}
		SelectObject ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
