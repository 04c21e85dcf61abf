/*
 * Controls a garbage truck's two-part arm and the switch between driving and arm controls. Held
 * buttons set flags, and Update turns them into per-frame X rotations of BaraPhuntru and
 * ChotaPhuntru. When both parts reach near their raised limits with a picked, emptied bin holding
 * five children, the bin is unparented, returned to binRealPosition and counted. Once the count
 * reaches TotalDustbins, arm controls hide and game complete is shown five seconds later.
 * ChangeControlsButtonClicked swaps cameras and control sets.
 */
using UnityEngine;

public class GarbageControlsScript : MonoBehaviour {

	public GameObject GarbageControls;
	public GameObject[] TruckControls;

	public GameObject BaraPhuntru;
	public GameObject ChotaPhuntru;

	bool Upflag1;
	bool DownFlag1;
	bool Upflag2;
	bool DownFlag2;

	float speedFactor;

	public GameObject sideCamera;
	public GameObject mainCamera;
	public GameObject Truck;

	public GameObject binRealPosition;

	public GameObject bin;

	public int TotalDustbins;
	private int CurrentDustbin;

	public UnityEngine.UI.Text buttonText;

	// Use this for initialization
	void Start () {
		CurrentDustbin = 0;
		Upflag1 = false;
		DownFlag1 = false;
		Upflag2 = false;
		DownFlag2 = false;
		speedFactor = 30f;
	}
	
	// Update is called once per frame
	void Update () {
		if (Upflag1) {
			float angle = BaraPhuntru.transform.localEulerAngles.x;
			// Euler angles read back in 0 to 360, so values above 180 become negative before
			// clamping; 350 becomes -10, which keeps the -40 to 50 range usable.
			angle= angle>180 ? angle - 360 : angle;
			BaraPhuntru.transform.localEulerAngles = new Vector3(Mathf.Clamp(angle - Time.deltaTime * speedFactor, -40, 50),BaraPhuntru.transform.localEulerAngles.y,BaraPhuntru.transform.localEulerAngles.z);
		}
		if (DownFlag1) {
			float angle = BaraPhuntru.transform.localEulerAngles.x;
			angle= angle>180 ? angle - 360 : angle;
			BaraPhuntru.transform.localEulerAngles = new Vector3(Mathf.Clamp(angle + Time.deltaTime * speedFactor , -40, 50),BaraPhuntru.transform.localEulerAngles.y,BaraPhuntru.transform.localEulerAngles.z);
		}
		if (Upflag2) {
			// ChotaPhuntru is clamped on the raw reading, between 0 and 87 degrees.
			ChotaPhuntru.transform.localEulerAngles = new Vector3(Mathf.Clamp(ChotaPhuntru.transform.localEulerAngles.x - Time.deltaTime * speedFactor, 0, 87),ChotaPhuntru.transform.localEulerAngles.y,ChotaPhuntru.transform.localEulerAngles.z);
		}
		if (DownFlag2) {
			ChotaPhuntru.transform.localEulerAngles = new Vector3(Mathf.Clamp(ChotaPhuntru.transform.localEulerAngles.x + Time.deltaTime * speedFactor, 0,87),ChotaPhuntru.transform.localEulerAngles.y,ChotaPhuntru.transform.localEulerAngles.z);
		}

		float angle2 = BaraPhuntru.transform.localEulerAngles.x;
		angle2= angle2>180 ? angle2 - 360 : angle2;

		// Release needs ChotaPhuntru at 85 or more and BaraPhuntru at 47 or more, near their 87
		// and 50 limits. It also needs the bin picked, its trash destroyed and exactly five
		// children under it.
		if (ChotaPhuntru.transform.localEulerAngles.x >= 85 && angle2 >= 47 && GameConstants.binPicked && DestroyTrash.isTrashDestroyed && bin.transform.childCount == 5) {
			print(bin.name);
			// Moves the bin two levels up the hierarchy, out from under this object's parent.
			bin.transform.parent = transform.parent.parent;
			DestroyTrash.isTrashDestroyed = false;
			bin.transform.GetComponent<BoxCollider>().enabled = false;
			GameConstants.binPicked = false;
			// Non-kinematic again, so physics moves the truck once more.
			Truck.rigidbody.isKinematic = false;
			if(Truck.rigidbody.collisionDetectionMode.Equals(CollisionDetectionMode.Discrete))
			{
				Truck.rigidbody.collisionDetectionMode = CollisionDetectionMode.Continuous;
			}
			CurrentDustbin++;
			print ("Detaching Dustbin : " + CurrentDustbin);
			bin.transform.position = binRealPosition.transform.position;
			bin.SetActive(false);
			bin.SetActive(true);
			// The isGameComplete flag on CameraButtonScript keeps this block from running for a
			// second time.
			if(CurrentDustbin == TotalDustbins && !GameObject.FindObjectOfType<CameraButtonScript>().isGameComplete)
			{
				GarbageControls.SetActive(false);
				Invoke("showGameComplete",5f);
				GameObject.FindObjectOfType<CameraButtonScript>().isGameComplete = true;
				GameObject.FindObjectOfType<ObjectiveDialogScript>().HideAll();
			}

			Truck.rigidbody.collisionDetectionMode = CollisionDetectionMode.Discrete;
			Truck.rigidbody.collisionDetectionMode = CollisionDetectionMode.Continuous;
		}
	}
	void showGameComplete()
	{
		GameObject.FindObjectOfType<GaldelorBhaiKiFarmaish>().ShowGameComplete();
	}
	public void ChangeControlsButtonClicked()
	{
		// An active arm control root means the game is in arm mode; the button then shows the name
		// of the other mode.
		if (GarbageControls.activeInHierarchy) {
			buttonText.text = "Excavator";
			sideCamera.SetActive (false);
			mainCamera.SetActive (true);
			EnableTruckControls ();
		} else {
			buttonText.text = "Drive";
			sideCamera.SetActive (true);
			mainCamera.SetActive (false);
			EnableGarbageControls ();
		}
	}

	void EnableTruckControls()
	{
		GarbageControls.SetActive (false);
		foreach (GameObject control in TruckControls) {
			control.SetActive(true);
		}
		
		// ControlsType defaults to 1. Type 1 hides TruckControls[4], and any other value hides [3]
		// and [2], so the array needs five entries.
		int controlsType = PlayerPrefs.GetInt ("ControlsType",1);
		if(controlsType == 1)
		{
			TruckControls[4].SetActive(false);
		}
		else
		{
			TruckControls[3].SetActive(false);
			TruckControls[2].SetActive(false);
		}	

	}

	 void EnableGarbageControls()
	{
		GarbageControls.SetActive (true);
		foreach (GameObject control in TruckControls) {
			control.SetActive(false);
		}
	}
	
	public void Up1ButtonDown()
	{
		Upflag1 = true;
	}
	
	public void Up1ButtonUp()
	{
		Upflag1 = false;
	}
	
	public void Down1ButtonUp()
	{
		DownFlag1 = false;
	}

	public void Down1ButtonDown()
	{
		DownFlag1 = true;
	}
	
	public void Up2ButtonDown()
	{
		Upflag2 = true;
	}
	
	public void Up2ButtonUp()
	{
		Upflag2 = false;
	}
	
	public void Down2ButtonUp()
	{
		DownFlag2 = false;
	}
	
	public void Down2ButtonDown()
	{
		DownFlag2 = true;
	}
}
