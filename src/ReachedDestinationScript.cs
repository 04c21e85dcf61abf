using UnityEngine;
/// <summary>
/// script attahced to destination collider
/// </summary>
public class ReachedDestinationScript:MonoBehaviour
{
	private GameObject Bus;
	//camera are there to show stuff during parking
	public GameObject MainCamera;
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
	///intialising basvriables
	/// </summary>
	void Start ()
	{
		isStopBus = false;
		isInDestination = false;
		currentBus = PlayerPrefs.GetInt ("SelectedBus", 1);
	}

	/// <summary>
	/// filling up the radial progress bar while inside the destination.
	/// </summary>
	void Update ()
	{
		if (isInDestination && !isStopBus) {
			// The fill grows 0.4 per second while inside, so from 0 it passes 0.97 after about 2.4
			// seconds.
			barfill.transform.localScale = new Vector3 (barfill.transform.localScale.x + 0.4f * Time.deltaTime, 1, 1);

		}
		// isStopBus is set once and never cleared here, so this zone stops the bus a single time.
		if (!isStopBus) {
			if (barfill.transform.localScale.x >= 0.97f && isInDestination) {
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
			// The bus is taken as the grandparent of the Player-tagged collider.
			Bus = other.transform.parent.transform.parent.gameObject;
			barbg.SetActive (true);
			barfill.SetActive (true);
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
			// Leaving resets the fill to zero, so parking starts over on re-entry.
			barfill.transform.localScale = new Vector3 (0, 1, 1);
			isInDestination = false;
		}

	}
	/// <summary>
	/// When the bus is stopped once the progress bar is full.
	/// </summary>
	void  StopBusAtParking ()
	{
		ActivateParkingCamera ();
		// Snaps the bus onto the zone's x and z, keeps its own height, and matches the zone's
		// rotation.
		Bus.transform.position = new Vector3 (this.transform.position.x, Bus.transform.position.y, this.transform.position.z);
		Bus.transform.localEulerAngles = transform.localEulerAngles;
		// Kinematic holds the bus in place until EnableCameraAgain gives it back to physics.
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
		FindObjectOfType<GaldelorBhaiKiFarmaish> ().ShowGameComplete ();
	}
	/// <summary>
	/// Moves the characterstoDoor.
	/// </summary>
	void MoveCharacterstoDoor ()
	{
		GameObject.Find ("doorOpen").GetComponent<UnityEngine.UI.Image> ().enabled = false;
	}

	
	/// <summary>
	/// called when user clicks on start game to move bus on parking and after completing the parking move bus to destination.
	/// </summary>
	public void EnableCameraAgain ()
	{
		Bus.GetComponent<Rigidbody>().isKinematic = false;
		ParkingCamera.SetActive (false);
		MainCamera.SetActive (true);
		this.transform.tag = "Untagged";
	}
}
