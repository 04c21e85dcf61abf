/*
 * Counts objects tagged Audience that enter this trigger and destroys each one. At the third, it
 * calls EnableCameraAgain on the scene's ReachedParkingScript a single time.
 */
using UnityEngine;

public class EndAudiencePosition : MonoBehaviour {

	private int PassengerCount;
	private bool messageSent;

	// Use this for initialization
	void Start () {
		PassengerCount = 0;
		messageSent = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(PassengerCount == 3 && !messageSent)
		{
			messageSent = true;
			GameObject.FindObjectOfType<ReachedParkingScript>().EnableCameraAgain();
		}
	}

	void OnTriggerEnter(Collider other){
		if(other.collider.tag.Equals("Audience"))
		{
			PassengerCount++;
			Destroy(other.gameObject);
		}
	}
}
