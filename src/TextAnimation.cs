using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Make teh objective dialogue text appear as typing on screen 
/// </summary>
public class TextAnimation : MonoBehaviour
{
	public string objectiveText;
	string typedText;
	
	// Use this for initialization
	void Start ()
	{	
		StartCoroutine(TextAnim());
	}
	/// <summary>
	/// type teh objective dialogue text
	/// </summary>
	/// <returns>The anim.</returns>
	IEnumerator TextAnim ()
	{
		
		// Adds one character every 0.1 seconds, so a 20-character text takes 2 seconds.
		// WaitForSeconds uses scaled time, so typing stops while paused.
		for(int i=0;i<objectiveText.Length;i++){
			typedText=typedText+objectiveText[i];
			GetComponent<Text> ().text = typedText;
			yield return new WaitForSeconds(0.1f);
		}
		
		
	}
	// Update is called once per frame
	void Update ()
	{
	}
	
	
}
