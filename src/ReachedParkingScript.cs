using UnityEngine;

/// <summary>
/// script attahced to parking collider
/// </summary>
public class ReachedParkingScript : MonoBehaviour
{
	public static GameObject Bus;
	//camera are there to show particle fields garbage during parking
	public static GameObject backTrailer;
	public GameObject MainCamera;
	public GameObject GarbageControls;
	public GameObject DashBoardCamera1;
	public GameObject DashBoardCamera2;
	public GameObject DashBoardCamera3;
	public GameObject DashBoardCamera4;
	public GameObject DashBoard;
	public GameObject ParkingCamera;
	private int currentBus;
	private bool isInDestination;
	private bool isStopBus;
	//radial progerss bar
	public GameObject barfill;
	public GameObject barbg;
	/// <summary>
	/// Static, so every parking zone shares it; it holds the zone entered most recently.
	/// </summary>
	private static GameObject ParkingArea;
	/// <summary>
	///intialising basvriables
	/// </summary>
	void Start ()
	{
		isStopBus = false;
		isInDestination = false;
		currentBus = PlayerPrefs.GetInt ("SelectedBus", 1);
	}

	/// <summary>
	/// filling up the radial progress bar while inside the parking area.
	/// </summary>
	void Update ()
	{
		if (isInDestination && !isStopBus) {
			barfill.transform.localScale = new Vector3 (barfill.transform.localScale.x + 0.4f * Time.deltaTime, 1, 1);
		
		}
		if (!isStopBus) {
			// Fills at the same 0.4 per second, about 2.4 seconds to reach 0.97, but only while a
			// parking zone is recorded.
			if (barfill.transform.localScale.x >= 0.97f && isInDestination && ParkingArea!=null) {
				StopBusAtParking ();
				isStopBus = true;
				barfill.SetActive (false);
				barbg.SetActive (false);
			}
		}
	}
	/// <summary>
	/// When the player enters the destination collider this is called
	/// </summary>
	/// <param name="other">other.</param>
	void OnTriggerEnter (Collider other)
	{
		if (other.collider.tag.Equals ("Player")) {
			Bus = other.transform.parent.transform.parent.gameObject;
			// The trailer is the second child of the bus object's parent.
			backTrailer=other.transform.parent.transform.parent.gameObject.transform.parent.GetChild(1).gameObject;
			print(backTrailer.name);
			barbg.SetActive (true);
			barfill.SetActive (true);
			ParkingArea=this.transform.gameObject;
			isInDestination = true;
		}
		
	}
	/// <summary>
	/// when the player exits the parking area.
	/// </summary>
	/// <param name="other">Other.</param>
	void OnTriggerExit (Collider other)
	{
		if (other.collider.tag.Equals ("Player")) {
			barbg.SetActive (false);
			barfill.SetActive (false);
			barfill.transform.localScale = new Vector3 (0, 1, 1);
			isInDestination = false;
		}
		
		
	}
	/// <summary>
	/// When the bus is stopped once the progress bar is full.
	/// </summary>
	void  StopBusAtParking ()
	{
		if(ParkingArea!=null){
			ActivateParkingCamera ();
		}
		Bus.transform.position = new Vector3 (this.transform.position.x, Bus.transform.position.y, this.transform.position.z);
		Bus.transform.rotation = transform.rotation;
		// Removes this zone's arrow and path markers once the bus is parked.
		Destroy(transform.FindChild("arrow").gameObject);
		Destroy (transform.FindChild("parking path").gameObject);
		Bus.GetComponent<Rigidbody>().isKinematic = true;
	}
	/// <summary>
	/// Activates the parking camera when the bus is stopped.
	/// </summary>
	void ActivateParkingCamera ()
	{
		MainCamera.SetActive (false);
		DashBoard.SetActive (false);
		DashBoardCamera1.SetActive (false);
		DashBoardCamera2.SetActive (false);
		DashBoardCamera3.SetActive (false);
		DashBoardCamera4.SetActive (false);
		ParkingCamera.SetActive (true);
		ParkingArea.transform.tag="Untagged";
		// Objective text is hidden while the garbage controls show, and EnableCameraAgain brings
		// it back.
		FindObjectOfType<ObjectiveDialogScript>().HideAll();
		GarbageControls.SetActive (true);
	}
	
	
	/// <summary>
	/// called when user clicks on start game to move bus on parking and after completing the parking move bus to destination.
	/// </summary>
	public void EnableCameraAgain ()
	{
		GarbageControls.SetActive (false);
		FindObjectOfType<ObjectiveDialogScript>().ShowAll();
		Bus.GetComponent<Rigidbody>().isKinematic = false;
		ParkingCamera.SetActive (false);
		MainCamera.SetActive (true);
		// Resets the flags and fill so this zone's bar can run again. Then it destroys the
		// recorded zone, which is the one last entered through any instance.
		this.isStopBus = false;
		barfill.transform.localScale = new Vector3 (0, 1, 1);
		this.isInDestination = false;
		Destroy (ParkingArea);
	}
}
