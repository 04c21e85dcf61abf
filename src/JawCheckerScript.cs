/*
 * Attaches this bin to the truck jaw when a collider tagged Jaw enters its trigger and no bin is
 * picked yet. It snaps the bin to the jaw's BinPosition child and sets GameConstants.binPicked,
 * which blocks further attaches. Separately, once this object has exactly five children, it shows
 * detachText for 1.5 seconds and then disables itself.
 */
using UnityEngine;

public class JawCheckerScript : MonoBehaviour {

	// Use this for initialization

	public GameObject garbageController;
	public GameObject detachText;
	bool textEnabled = false;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    if(this.transform.childCount==5 && !textEnabled)
        {
            textEnabled = true;
            detachText.SetActive(true);
            Invoke("hideText", 1.5f);
        }
	}

    void hideText()
    {
        detachText.SetActive(false);
        // Disabling the component stops Update, so the text never reappears.
        this.enabled = false;
    }

    void OnTriggerEnter(Collider other)
    {
        if(other.collider.tag.Equals("Jaw") && !GameConstants.binPicked)
        {
            // Saves the bin's position before it is reparented and moved.
            garbageController.GetComponent<GarbageControlsScript>().binRealPosition.transform.position = transform.position;
            transform.parent = other.transform;
            transform.position = other.transform.FindChild("BinPosition").transform.position;
            transform.eulerAngles = other.transform.FindChild("BinPosition").transform.eulerAngles;
            AttachDustbin(this.transform);
        }
    }

    void AttachDustbin(Transform dustbin)
    {
        GameConstants.binPicked = true;
        garbageController.GetComponent<GarbageControlsScript>().Truck.rigidbody.isKinematic = true;
        FindObjectOfType<GarbageControlsScript>().bin = dustbin.gameObject;
    }
}
