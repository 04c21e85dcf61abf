using UnityEngine;

public class Test : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	public void PlaySound ()
	{
		// Looks up the sound object by name on every call.
		GameObject.Find ("breaksound").audio.Play ();
	}
}
