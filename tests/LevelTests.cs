/*
 * Drives the Level1 and Level2 scenes through button handlers, trigger and collision messages and
 * timed frames, then checks what the player sees and what is saved to prefs. Most tests load a
 * level and find colliders in the scene or make them with Tagged. They pass those colliders
 * through SendMessage as the physics events would, and advance time with Host.Frame or Host.Run
 * before asserting. Park is the shared way into the arm stage and has to come after a Load,
 * because it dismisses that level's objective and then waits out the parking bar. Loading a level
 * again between cases in one test gives each case fresh dialogs.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The gameplay scene as the example builds it, with the player's taps and contacts.</summary>
public class LevelTests : GameTest
{
	/// <summary>
	/// Returns the collider of a scene object looked up by name, so each message carries the same
	/// collider the scene itself holds.
	/// </summary>
	static Collider Collider (string name)
	{
		return GameObject.Find (name).GetComponent<Collider> ();
	}

	/// <summary>
	/// The new object is both named and tagged with the given tag, so handlers that check the other
	/// collider's tag match it, and GameObject.Find can look for it by that name afterwards.
	/// </summary>
	static Collider Tagged (string tag)
	{
		Collider c = Add<BoxCollider> (tag);
		c.tag = tag;
		return c;
	}

	/// <summary>
	/// Taps OK on the objective first, then puts the player collider into ParkingZone. The parking
	/// test reads the bar at 0.4 after one second, so a 2.5-second wait is what brings it to full
	/// and triggers the parked state.
	/// </summary>
	static void Park ()
	{
		Find<ObjectiveDialogScript> ().OkButtonClicked ();
		GameObject.Find ("ParkingZone").SendMessage ("OnTriggerEnter", Collider ("PlayerCollider"));
		Host.Run (2.5f);
	}

	/// <summary>
	/// Looked up again after every Load rather than held, since each load builds the scene anew.
	/// </summary>
	static GaldelorBhaiKiFarmaish Flow ()
	{
		return Find<GaldelorBhaiKiFarmaish> ();
	}

	[Fact]
	public void FirstLevelTutorialShowsItsImagesThenTheObjectiveTypesItself ()
	{
		// Level index 0 opens with the tutorial; the next test stores 1 and gets none.
		PlayerPrefs.SetInt ("CurrentLeve1", 0);
		Load ("Level1");
		TutorialScript tutorial = Find<TutorialScript> ();
		ObjectiveDialogScript objective = Find<ObjectiveDialogScript> ();
		Assert.True (tutorial.tutorialMenu.activeSelf);
		Assert.False (objective.ObjectiveDialog.activeSelf);
		// On each pass exactly one of the four images, the one numbered by the loop, is active
		// before Next moves on, so the fourth Next closes the menu.
		for (int image = 0; image < 4; image++) {
			Assert.Equal (new[] { image }, Enumerable.Range (0, 4).Where (i => tutorial.tutorialImages [i].activeSelf));
			tutorial.nextButtonClicked ();
		}
		Assert.False (tutorial.tutorialMenu.activeSelf);
		// The objective waits after the tutorial closes: it is still hidden at 0.4 seconds and
		// shown by 0.52.
		Host.Run (0.4f);
		Assert.False (objective.ObjectiveDialog.activeSelf);
		Host.Run (0.12f);
		Assert.True (objective.ObjectiveDialog.activeSelf);

		Text text = objective.ObjectiveDialog.transform.GetChild (0).GetComponent<Text> ();
		// One frame into typing shows only the first letter; 0.34 seconds more spells the whole
		// word.
		Host.Frame (0.02f);
		Assert.Equal ("P", text.text);
		Host.Run (0.34f);
		Assert.Equal ("Park", text.text);

		// Extras stay hidden while the objective is open and all come on once OK closes it.
		Assert.False (objective.Extras [0].activeSelf);
		objective.OkButtonClicked ();
		Assert.False (objective.ObjectiveDialog.activeSelf);
		Assert.True (objective.Extras.All (e => e.activeSelf));
	}

	[Fact]
	public void OtherLevelsShowTheObjectiveAtOnce ()
	{
		PlayerPrefs.SetInt ("CurrentLeve1", 1);
		Load ("Level2");
		Assert.False (Find<TutorialScript> ().tutorialMenu.activeSelf);
		Assert.True (Find<ObjectiveDialogScript> ().ObjectiveDialog.activeSelf);
	}

	[Fact]
	public void PauseStopsTimeAndOptionsChooseTheControls ()
	{
		Load ("Level1");
		PauseMenuScript pause = Find<PauseMenuScript> ();
		// Escape is read on the next frame. Pausing stops time and makes one interstitial request.
		Host.Press (KeyCode.Escape);
		Host.Frame (0.02f);
		Assert.True (pause.PauseDailog.activeSelf);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (1, AdMediator.interstitialRequests);
		pause.ResumeButtonclicked ();
		Assert.False (pause.PauseDailog.activeSelf);
		Assert.Equal (1, Time.timeScale);
		pause.pausebuttonclicked ();
		Assert.Equal (0, Time.timeScale);

		// Steering stores ControlsType 2 and shows only the wheel, and Buttons stores 1 and shows
		// the left and right buttons. steeringchecked comes on with the buttons option and is off
		// with steering.
		pause.SteeringOptionClicked ();
		Assert.Equal (2, PlayerPrefs.GetInt ("ControlsType"));
		Assert.True (pause.Steering.activeSelf);
		Assert.False (pause.LeftButton.activeSelf || pause.RightButton.activeSelf || pause.steeringchecked.activeSelf);
		pause.ButtonsOptionClicked ();
		Assert.Equal (1, PlayerPrefs.GetInt ("ControlsType"));
		Assert.True (pause.LeftButton.activeSelf && pause.RightButton.activeSelf && pause.steeringchecked.activeSelf);
		Assert.False (pause.Steering.activeSelf || pause.buttonschecked.activeSelf);
	}

	[Fact]
	public void ParkingFillsTheBarThenHoldsTheTruckUntilThreeArrivals ()
	{
		Load ("Level1");
		ReachedParkingScript parking = Find<ReachedParkingScript> ();
		ObjectiveDialogScript objective = Find<ObjectiveDialogScript> ();
		objective.OkButtonClicked ();
		// Entering shows the bar, which reads 0.4 after one second. Leaving zeroes and hides it,
		// and the arrow is still there three seconds later, so nothing was completed.
		parking.gameObject.SendMessage ("OnTriggerEnter", Collider ("PlayerCollider"));
		Assert.True (parking.barbg.activeSelf);
		Host.Run (1);
		Assert.Equal (0.4f, parking.barfill.transform.localScale.x, 3);
		parking.gameObject.SendMessage ("OnTriggerExit", Collider ("PlayerCollider"));
		Assert.Equal (0, parking.barfill.transform.localScale.x);
		Assert.False (parking.barbg.activeSelf);
		Host.Run (3);
		Assert.NotNull (parking.transform.FindChild ("arrow"));

		// A full stay snaps the truck to (20, 0, 40) facing 90 degrees and freezes it. It also
		// removes the arrow and path and swaps the driving camera and dashboard for the parking
		// camera and arm controls.
		Park ();
		GameObject truck = GameObject.Find ("Truck");
		Assert.Equal ("(20.0, 0.0, 40.0)", truck.transform.position.ToString ());
		Assert.Equal (90, truck.transform.eulerAngles.y);
		Assert.True (truck.rigidbody.isKinematic);
		Assert.Null (parking.transform.FindChild ("arrow"));
		Assert.Null (parking.transform.FindChild ("parking path"));
		Assert.True (parking.ParkingCamera.activeSelf && parking.GarbageControls.activeSelf);
		Assert.False (parking.MainCamera.activeSelf || parking.DashBoard.activeSelf || parking.DashBoardCamera1.activeSelf);
		Assert.DoesNotContain (objective.Extras, e => e.activeSelf);

		// The end trigger gets one frame to start before anyone arrives.
		GameObject end = new GameObject ("EndAudience");
		end.AddComponent<EndAudiencePosition> ();
		Host.Frame (0.02f);
		for (int i = 1; i <= 3; i++) {
			end.SendMessage ("OnTriggerEnter", Tagged ("Audience"));
			Host.Frame (0.02f);
			// Arm controls stay on for the first two arrivals and go off at the third.
			Assert.Equal (i < 3, parking.GarbageControls.activeSelf);
		}
		// By then every Audience object is gone and driving is back. The parking script's object
		// has also been destroyed, which Unity's object-to-bool conversion reports as false.
		Assert.Null (GameObject.Find ("Audience"));
		Assert.True (parking.MainCamera.activeSelf);
		Assert.False (truck.rigidbody.isKinematic);
		Assert.True (objective.Extras.All (e => e.activeSelf));
		Assert.False (parking);
	}

	[Fact]
	public void ArmsEmptyTheBinIntoTheTruckAndTheLastBinWins ()
	{
		// Skipping the tutorial still leaves the objective's delay; 0.6 seconds covers it, so
		// Park's OK tap finds the dialog open.
		PlayerPrefs.SetInt ("CurrentLeve1", 0);
		Load ("Level1");
		Find<TutorialScript> ().skipButtonClicked ();
		Host.Run (0.6f);
		Park ();
		GarbageControlsScript arms = Find<GarbageControlsScript> ();
		// The label names the mode the button switches to: Excavator while on the truck, Drive
		// while on the arms. The driving control shown depends on ControlsType, read at each
		// switch: index 2 with no type stored, index 4 with 2 stored.
		arms.ChangeControlsButtonClicked ();
		Assert.Equal ("Excavator", arms.buttonText.text);
		Assert.False (arms.GarbageControls.activeSelf || arms.sideCamera.activeSelf || arms.TruckControls [4].activeSelf);
		Assert.True (arms.mainCamera.activeSelf && arms.TruckControls [2].activeSelf);
		arms.ChangeControlsButtonClicked ();
		Assert.Equal ("Drive", arms.buttonText.text);
		Assert.True (arms.GarbageControls.activeSelf && arms.sideCamera.activeSelf);
		Assert.False (arms.mainCamera.activeSelf || arms.TruckControls.Any (c => c.activeSelf));
		PlayerPrefs.SetInt ("ControlsType", 2);
		arms.ChangeControlsButtonClicked ();
		Assert.True (arms.TruckControls [4].activeSelf);
		Assert.False (arms.TruckControls [2].activeSelf || arms.TruckControls [3].activeSelf);
		arms.ChangeControlsButtonClicked ();

		GameObject bin = GameObject.Find ("Dustbin");
		// The jaw touching the bin snaps it to BinPosition and freezes the truck.
		bin.SendMessage ("OnTriggerEnter", Collider ("Jaw"));
		Assert.Equal (GameObject.Find ("BinPosition").transform.position.ToString (), bin.transform.position.ToString ());
		Assert.True (arms.Truck.rigidbody.isKinematic);
		// Lowering both arms for three seconds tips the bin. Its trash reaching the truck bed is
		// removed, and on the next frame the bin sits at (24, 0, 40) under World, the truck is
		// freed and the arm controls are hidden.
		arms.Down1ButtonDown ();
		arms.Down2ButtonDown ();
		Host.Run (3);
		bin.transform.FindChild ("Trash").gameObject.SendMessage ("OnTriggerEnter", Collider ("TruckBed"));
		Assert.Null (bin.transform.FindChild ("Trash"));
		Host.Frame (0.02f);
		JawCheckerScript jaw = bin.GetComponent<JawCheckerScript> ();
		Assert.True (jaw.detachText.activeSelf);
		Assert.Equal ("(24.0, 0.0, 40.0)", bin.transform.position.ToString ());
		Assert.Equal ("World", bin.transform.parent.name);
		Assert.False (arms.Truck.rigidbody.isKinematic || arms.GarbageControls.activeSelf);

		// The detach text is gone by 1.5 seconds. The win dialog is still off then and is up 3.5
		// seconds later; winning index 0 sets totalLevels to 2 and pays XP 1000.
		Host.Run (1.5f);
		Assert.False (jaw.detachText.activeSelf);
		Assert.False (Flow ().GameCompleteDialog.activeSelf);
		Host.Run (3.5f);
		Assert.True (Flow ().GameCompleteDialog.activeSelf);
		Assert.Equal (2, PlayerPrefs.GetInt ("totalLevels"));
		Host.Frame (0.02f);
		Assert.Equal ("XP 1000", Find<GameCompleteScript> ().cashText.text);
	}

	[Fact]
	public void ArmsStayWithinTheirRangeAndReleaseTheBinOnlyAtTheDumpingAngles ()
	{
		Load ("Level1");
		Park ();
		GarbageControlsScript arms = Find<GarbageControlsScript> ();
		// Two seconds up stop BaraPhuntru at 320 degrees, which is 40 below zero, and ChotaPhuntru
		// at 0.
		arms.Up1ButtonDown ();
		arms.Up2ButtonDown ();
		Host.Run (2);
		arms.Up1ButtonUp ();
		arms.Up2ButtonUp ();
		Assert.Equal (320, arms.BaraPhuntru.transform.localEulerAngles.x, 3);
		Assert.Equal (0, arms.ChotaPhuntru.transform.localEulerAngles.x, 3);

		// The trash is emptied at once here, so the rest checks only the angles at which the jaw
		// lets go of the bin.
		GameObject bin = GameObject.Find ("Dustbin");
		bin.SendMessage ("OnTriggerEnter", Collider ("Jaw"));
		bin.transform.FindChild ("Trash").gameObject.SendMessage ("OnTriggerEnter", Collider ("TruckBed"));
		// Four seconds down stop BaraPhuntru at 50, a 90-degree span from 320. Lowering
		// ChotaPhuntru alone keeps the bin, and so does taking it to 87 after BaraPhuntru is
		// raised a little. Only lowering BaraPhuntru again with ChotaPhuntru at 87 drops the bin
		// into World.
		arms.Down1ButtonDown ();
		Host.Run (4);
		arms.Down1ButtonUp ();
		Assert.Equal (50, arms.BaraPhuntru.transform.localEulerAngles.x, 3);
		arms.Down2ButtonDown ();
		Host.Run (2.8f);
		arms.Down2ButtonUp ();
		Assert.Equal ("Jaw", bin.transform.parent.name);
		arms.Up1ButtonDown ();
		Host.Run (0.2f);
		arms.Up1ButtonUp ();
		arms.Down2ButtonDown ();
		Host.Run (1);
		Assert.Equal (87, arms.ChotaPhuntru.transform.localEulerAngles.x, 3);
		Assert.Equal ("Jaw", bin.transform.parent.name);
		arms.Down1ButtonDown ();
		Host.Run (0.2f);
		Assert.Equal ("World", bin.transform.parent.name);
	}

	[Fact]
	public void DestinationStopsTheBusAndShowsTheWinScreen ()
	{
		Load ("Level1");
		ReachedParkingScript parking = Find<ReachedParkingScript> ();
		// Built by hand and wired to the parking script's cameras and dashboards, with its own bar
		// starting empty; the frame lets it start before the truck enters.
		ReachedDestinationScript destination = Add<ReachedDestinationScript> ("Destination");
		destination.transform.position = new Vector3 (-5, 0, 60);
		destination.MainCamera = parking.MainCamera;
		destination.ParkingCamera = parking.ParkingCamera;
		destination.DashBoard = parking.DashBoard;
		destination.DashBoardCamera1 = parking.DashBoardCamera1;
		destination.DashBoardCamera2 = parking.DashBoardCamera2;
		destination.DashBoardCamera3 = parking.DashBoardCamera3;
		destination.DashBoardCamera4 = parking.DashBoardCamera4;
		destination.barbg = new GameObject ("DestinationBarBackground");
		destination.barfill = new GameObject ("DestinationBarFill");
		destination.barfill.transform.localScale = new Vector3 (0, 1, 1);
		Host.Frame (0.02f);
		destination.gameObject.SendMessage ("OnTriggerEnter", Collider ("PlayerCollider"));
		// After the 2.5-second fill the truck is placed at the destination's position and frozen,
		// the parking camera is shown, and the win dialog opens with time stopped.
		Host.Run (2.5f);
		GameObject truck = GameObject.Find ("Truck");
		Assert.Equal ("(-5.0, 0.0, 60.0)", truck.transform.position.ToString ());
		Assert.True (truck.rigidbody.isKinematic && parking.ParkingCamera.activeSelf);
		Assert.True (Flow ().GameCompleteDialog.activeSelf);
		Assert.Equal (0, Time.timeScale);

		Load ("Level1");
		GameObject final = new GameObject ("FinalSpot");
		final.AddComponent<EndAudiencePositionFinal> ();
		Host.Frame (0.02f);
		// Three arrivals with no frame between them are enough; the win dialog is up after the
		// next frame.
		for (int i = 0; i < 3; i++)
			final.SendMessage ("OnTriggerEnter", Tagged ("Audience"));
		Host.Frame (0.02f);
		Assert.True (Flow ().GameCompleteDialog.activeSelf);
	}

	[Fact]
	public void WaterHurdlesAndDroppedLoadsEndTheGameAndRocksPushTheTruck ()
	{
		Load ("Level1");
		// Each hazard gets a fresh Level1, so the dialog from the previous case does not count.
		GameObject.Find ("Truck").AddComponent<collideWithWater> ().gameObject.SendMessage ("OnTriggerEnter", Tagged ("Water"));
		Assert.True (Flow ().GameOverDialog.activeSelf);
		Assert.Equal (0, Time.timeScale);

		Load ("Level1");
		// A hurdle ends the game on any collision, even with an untagged collider.
		Add<OnHurdleHit> ("Hurdle").gameObject.SendMessage ("OnCollisionEnter", new Collision (Tagged ("Untagged")));
		Assert.True (Flow ().GameOverDialog.activeSelf);

		Load ("Level1");
		GameObject load = Add<OnObjectDrop> ("Load").gameObject;
		// A dropped load survives touching the truck and ends the game on reaching the ground.
		load.SendMessage ("OnCollisionEnter", new Collision (Tagged ("Truck")));
		Assert.False (Flow ().GameOverDialog.activeSelf);
		load.SendMessage ("OnCollisionEnter", new Collision (Tagged ("Ground")));
		Assert.True (Flow ().GameOverDialog.activeSelf);

		Load ("Level1");
		GameObject truck = GameObject.Find ("Truck");
		// With the truck turned to 90 degrees, a rock hitting the truck bed sets the truck's
		// velocity to (0, 0, -8).
		truck.transform.eulerAngles = new Vector3 (0, 90, 0);
		Add<RockCollision> ("Rock").gameObject.SendMessage ("OnCollisionEnter", new Collision (Collider ("TruckBed")));
		Assert.Equal ("(0.0, 0.0, -8.0)", truck.rigidbody.velocity.ToString ());
	}

	[Fact]
	public void WinScreenPaysTheLevelAndRecordsFuelAndDistance ()
	{
		PlayerPrefs.SetInt ("CurrentLeve1", 1);
		PlayerPrefs.SetInt ("UserCash", 500);
		PlayerPrefs.SetInt ("FuelUsed", 10);
		PlayerPrefs.SetInt ("DistanceCoverd", 100);
		Load ("Level2");
		// Winning index 1 pays XP 2000, so UserCash becomes 500 + 2000 = 2500. It also makes one
		// interstitial request, sets totalLevels to 3 and stops time. The run's fuel is between 1
		// and 19 litres and is added to FuelUsed, and distance is 20 km per litre added to
		// DistanceCoverd: 7 litres shows 140 Km and makes the total 240.
		Flow ().ShowGameComplete ();
		Host.Frame (0.02f);
		GameCompleteScript win = Find<GameCompleteScript> ();
		Assert.Equal (1, AdMediator.interstitialRequests);
		Assert.Equal ("XP 2000", win.cashText.text);
		Assert.Equal (2500, PlayerPrefs.GetInt ("UserCash"));
		int fuel = int.Parse (win.fuelText.text.Replace (" Ltr", ""));
		Assert.InRange (fuel, 1, 19);
		Assert.Equal (10 + fuel, PlayerPrefs.GetInt ("FuelUsed"));
		Assert.Equal (fuel * 20 + " Km", win.distanceText.text);
		Assert.Equal (100 + fuel * 20, PlayerPrefs.GetInt ("DistanceCoverd"));
		Assert.Equal (3, PlayerPrefs.GetInt ("totalLevels"));
		Assert.Equal (0, Time.timeScale);

		// Next moves CurrentLeve1 on by one, loads the matching scene (index 2 is Level3) and
		// restarts time.
		win.Next ();
		Assert.Equal (2, PlayerPrefs.GetInt ("CurrentLeve1"));
		Assert.Equal ("Level3", Application.loadedLevelName);
		Assert.Equal (1, Time.timeScale);

		Load ("Level2");
		Flow ().ShowGameComplete ();
		Host.Frame (0.02f);
		Find<GameCompleteScript> ().Home ();
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void UnlockingNeverLowersOrPassesTenAndNextAfterTheTenthGoesHome ()
	{
		// Winning index 0 would open two levels, but five are already open and the count is not
		// lowered.
		PlayerPrefs.SetInt ("totalLevels", 5);
		Load ("Level1");
		Flow ().ShowGameComplete ();
		Assert.Equal (5, PlayerPrefs.GetInt ("totalLevels"));

		// At index 9 with ten open the count stays 10, and Next goes to MainMenu instead of
		// another level.
		PlayerPrefs.SetInt ("CurrentLeve1", 9);
		PlayerPrefs.SetInt ("totalLevels", 10);
		Load ("Level1");
		Flow ().ShowGameComplete ();
		Assert.Equal (10, PlayerPrefs.GetInt ("totalLevels"));
		Host.Frame (0.02f);
		Find<GameCompleteScript> ().Next ();
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void GameOverScreenPaysNothingAndRestartsTheSameLevel ()
	{
		// Fuel starts at 10 and DistanceCoverd is not set, so the fuel this run added is read back
		// from prefs and the distance equals it times 20. No cash is paid.
		PlayerPrefs.SetInt ("FuelUsed", 10);
		Load ("Level2");
		Flow ().ShowGameOver ();
		Host.Frame (0.02f);
		GameOverScript over = Find<GameOverScript> ();
		Assert.Equal ("XP 0", over.cashText.text);
		int fuel = PlayerPrefs.GetInt ("FuelUsed") - 10;
		Assert.Equal (fuel + " Ltr", over.fuelText.text);
		Assert.Equal (fuel * 20 + " Km", over.distanceText.text);
		Assert.Equal (fuel * 20, PlayerPrefs.GetInt ("DistanceCoverd"));
		Assert.Equal (0, PlayerPrefs.GetInt ("UserCash"));
		Assert.Equal (0, Time.timeScale);

		// Restart reloads the same level and restarts time. The frame after it lets the new scene
		// start before game over is shown again for the Home check.
		over.Restart ();
		Assert.Equal ("Level2", Application.loadedLevelName);
		Assert.Equal (1, Time.timeScale);
		Host.Frame (0.02f);
		Flow ().ShowGameOver ();
		Host.Frame (0.02f);
		Find<GameOverScript> ().Home ();
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		Assert.Equal (1, Time.timeScale);
	}
}
