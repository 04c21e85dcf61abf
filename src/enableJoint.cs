using UnityEngine;

public class enableJoint : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		// Switches the object off in Start and schedules it back on after a near-zero delay.
		gameObject.SetActive (false);
		Invoke ("EnableJointAgain", 0.00000000000000001f);
	}
	/// <summary>
	/// The joint will enable after some time automatically so that the cart doesn't jump at start of the game
	/// </summary>
	void EnableJointAgain(){
		gameObject.SetActive (true);
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
