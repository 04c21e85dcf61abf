/*
 * Counts and destroys Audience-tagged objects entering this trigger. At the third, it asks
 * GaldelorBhaiKiFarmaish to show game complete.
 */
using UnityEngine;

public class EndAudiencePositionFinal : MonoBehaviour {

	private int PassengerCount;
	private bool messageSent;

	public GameObject passenger1,passenger2,passenger3; 

	// Use this for initialization
	void Start () {
		PassengerCount = 0;
		messageSent = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(PassengerCount == 3 && !messageSent)
		{
			// Set first so later frames at count three do not call again.
			messageSent = true;
			GameObject.FindObjectOfType<GaldelorBhaiKiFarmaish>().ShowGameComplete();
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
