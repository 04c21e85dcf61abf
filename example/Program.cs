// Plays Unity's part with the engine stand-in: builds each scene the session visits from the game's
// own components, runs frames and sends the taps and contacts a player would, from the logo screen to
// the end of level 1. Every printed line is read from the game's objects and prefs.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Registration has to come first: each Application.LoadLevel call builds its scene only through a
// builder registered here, and a name with no builder loads an empty scene.
Scenes.Register ();
Application.LoadLevel ("LogoScreen");
// Host.Frame calls Start only on behaviours that have not started yet, so the freshly built scene
// needs one frame before its scripts are used.
Host.Frame (0.02f);
// FindObjectOfType looks only at objects that are active in the hierarchy and returns null when
// none matches.
LogoScreenScrip logo = UnityEngine.Object.FindObjectOfType<LogoScreenScrip> ();
logo.CountinueButtonClicked ();
Console.WriteLine ("1. LogoScreen, Continue: profile dialog shown " + logo.ProfileDialog.activeSelf);
logo.Name.text = "Sam";
logo.OkButtonClicked ();
// GetString gives an empty string for a key that was never set or holds an int. The Age field was
// never typed into, so its text is still empty.
Console.WriteLine ("   Profile OK: UserName " + PlayerPrefs.GetString ("UserName") + ", UserAge " + PlayerPrefs.GetString ("UserAge") + "; " + Application.loadedLevelName + " loads");

// Loading a level marks every old object destroyed and drops its pending Invoke calls and
// coroutines. This frame starts the new scene's behaviours.
Host.Frame (0.02f);
UnityEngine.Object.FindObjectOfType<MainMenuScriptNew> ().DrivebuttonClicked ();
Console.WriteLine ("2. MainMenu, Drive: interstitials requested " + AdMediator.interstitialRequests + "; " + Application.loadedLevelName + " loads");
Host.Frame (0.02f);
ObjectSelection vehicles = UnityEngine.Object.FindObjectOfType<ObjectSelection> ();
vehicles.SelectNextObject ();
// Single throws unless exactly one of the three trucks is active, so this line also checks that
// the selection shows one truck at a time.
Console.WriteLine ("   Next: " + vehicles.Objects.Single (v => v.activeSelf).name + " shows");

// The select button's click is scene data, not a script of the game: it loads the environments.
Application.LoadLevel ("EnvironmentSelection");
Console.WriteLine ("3. Select: " + Application.loadedLevelName + " loads");
Host.Frame (0.02f);
UnityEngine.Object.FindObjectOfType<EnvironmentSelection> ().EnvironmentButtonClicked (2);
Host.Frame (0.02f);
LevelSelectionScript levels = UnityEngine.Object.FindObjectOfType<LevelSelectionScript> ();
// Several numbers its objects from 1, so locks[0] is "lock1", the lock on level 1.
Console.WriteLine ("   Environment 2: " + Application.loadedLevelName + " loads, locked levels " + levels.locks.Count (l => l.activeSelf) + " of 10, level 1 locked " + levels.locks [0].activeSelf);

levels.LevelButtonClicked (0);
Host.Frame (0.02f);
// Instantiate names a copy after its original plus "(Clone)". If no such copy is active, Find
// returns null and reading .name throws.
Console.WriteLine ("4. " + Application.loadedLevelName + " loads with " + GameObject.Find ("Env" + GameConstants.enviormentNo + "(Clone)").name);
TutorialScript tutorial = UnityEngine.Object.FindObjectOfType<TutorialScript> ();
tutorial.skipButtonClicked ();
// Host.Run(4) runs Math.Round(4 / 0.02) = 200 frames. Invoke calls and WaitForSeconds coroutines
// that fall due within those 4 seconds fire along the way.
Host.Run (4);
ObjectiveDialogScript objective = UnityEngine.Object.FindObjectOfType<ObjectiveDialogScript> ();
// ObjectiveText is the only child the Level builder gives ObjectiveDialog, so GetChild(0) is that
// text.
Console.WriteLine ("   Tutorial skipped, objective: " + objective.ObjectiveDialog.transform.GetChild (0).GetComponent<Text> ().text);
objective.OkButtonClicked ();
Console.WriteLine ("   Objective OK: dialog shown " + objective.ObjectiveDialog.activeSelf + ", extras shown " + objective.Extras.All (e => e.activeSelf));
// Nothing simulates physics here, so a contact is a SendMessage. Every behaviour on ParkingZone
// that has an OnTriggerEnter receives the player's collider as the argument.
GameObject.Find ("ParkingZone").SendMessage ("OnTriggerEnter", GameObject.Find ("PlayerCollider").GetComponent<Collider> ());
// 2.6 / 0.02 rounds to 130 frames.
Host.Run (2.6f);
ReachedParkingScript parking = UnityEngine.Object.FindObjectOfType<ReachedParkingScript> ();
Console.WriteLine ("   Parked at " + ReachedParkingScript.Bus.transform.position + ", held " + ReachedParkingScript.Bus.rigidbody.isKinematic + ", garbage controls shown " + parking.GarbageControls.activeSelf);

GarbageControlsScript arms = UnityEngine.Object.FindObjectOfType<GarbageControlsScript> ();
GameObject bin = GameObject.Find ("Dustbin");
// The jaw collider carries the "Jaw" tag, which the Level builder sets on it.
bin.SendMessage ("OnTriggerEnter", GameObject.Find ("Jaw").GetComponent<Collider> ());
Console.WriteLine ("5. The bin touches the jaw: it sits under " + bin.transform.parent.name + ", truck held " + arms.Truck.rigidbody.isKinematic);
arms.Down1ButtonDown ();
arms.Down2ButtonDown ();
// Both down buttons stay held for 150 frames of 0.02 s before they are released.
Host.Run (3);
arms.Down1ButtonUp ();
arms.Down2ButtonUp ();
// localEulerAngles wraps into 0 to 360, so an arm turned to -30 degrees prints 330.
Console.WriteLine ("   Arms raised: big arm " + arms.BaraPhuntru.transform.localEulerAngles.x + ", small arm " + arms.ChotaPhuntru.transform.localEulerAngles.x + " degrees");
// DestroyTrash reacts only to the tag "Truck", which TruckBed carries. Destroying the trash also
// removes it from the bin's children.
bin.transform.FindChild ("Trash").gameObject.SendMessage ("OnTriggerEnter", GameObject.Find ("TruckBed").GetComponent<Collider> ());
// The frame gives Update a chance to run after the trash flag is set.
Host.Frame (0.02f);
Console.WriteLine ("   Trash in the truck: bin back at " + bin.transform.position + " under " + bin.transform.parent.name + ", truck held " + arms.Truck.rigidbody.isKinematic);
Host.Run (5.1f);
GameCompleteScript win = UnityEngine.Object.FindObjectOfType<GameCompleteScript> ();
// With CurrentLeve1 at 0 and totalLevels unset, ShowGameComplete stores Clamp(0 + 2, 1, 10) = 2.
Console.WriteLine ("   Win screen: " + win.cashText.text + ", " + win.fuelText.text + ", " + win.distanceText.text + "; levels open " + PlayerPrefs.GetInt ("totalLevels"));

win.Next ();
Console.WriteLine ("6. Next: " + Application.loadedLevelName + " loads");
// The exit code is 0 only if Next reached Level2.
return Application.loadedLevelName == "Level2" ? 0 : 1;

/// <summary>
/// The scenes the session visits, each with only the objects its scripts look up or are wired to, as
/// the inspector would wire them.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// The order of registration fixes each scene's index for Application.loadedLevel and
	/// LoadLevel(int): LogoScreen is 0 and Level1 is 5. Level1 and Level2 share one builder.
	/// </summary>
	public static void Register ()
	{
		Host.Register ("LogoScreen", LogoScreen);
		Host.Register ("MainMenu", MainMenu);
		Host.Register ("BusSelection", BusSelection);
		Host.Register ("EnvironmentSelection", () => Add<EnvironmentSelection> ("EnvironmentSelection"));
		Host.Register ("LevelSelection", LevelSelection);
		Host.Register ("Level1", Level);
		Host.Register ("Level2", Level);
	}

	/// <summary>
	/// The new object joins the scene at the world origin. Setting the parent keeps the world
	/// position, so under a moved parent the child's localPosition becomes minus the parent's
	/// position.
	/// </summary>
	static GameObject Make (string name, Transform parent = null, bool active = true)
	{
		GameObject g = new GameObject (name);
		g.transform.parent = parent;
		g.SetActive (active);
		return g;
	}

	/// <summary>
	/// A shortcut that makes an object with Make and adds one component of type T to it.
	/// </summary>
	static T Add<T> (string name, Transform parent = null, bool active = true) where T : Component, new()
	{
		return Make (name, parent, active).AddComponent<T> ();
	}

	/// <summary>
	/// Names run from name1 to nameN, so index i holds name + (i + 1).
	/// </summary>
	static GameObject[] Several (string name, int count, Transform parent = null, bool active = true)
	{
		return Enumerable.Range (1, count).Select (i => Make (name + i, parent, active)).ToArray ();
	}

	static void LogoScreen ()
	{
		LogoScreenScrip logo = Add<LogoScreenScrip> ("LogoScreen");
		// The dialog starts inactive, and with it the Name and Age fields under it, so Find and
		// FindObjectOfType skip them until it is shown.
		logo.ProfileDialog = Make ("ProfileDialog", null, false);
		logo.CountineButton = Make ("Continue");
		logo.TapToCountine = Make ("TapToContinue");
		logo.Name = Add<InputField> ("Name", logo.ProfileDialog.transform);
		logo.Age = Add<InputField> ("Age", logo.ProfileDialog.transform);
	}

	static void MainMenu ()
	{
		Add<AudioSource> ("buttonclick");
		MainMenuScriptNew menu = Add<MainMenuScriptNew> ("MainMenu");
		menu.MainMenuButtons = Make ("MainMenuButtons");
		menu.RateUsDialog = Make ("RateUsDialog");
		menu.ExitDialog = Make ("ExitDialog");
		MainMenuAnimationScript pictures = Add<MainMenuAnimationScript> ("Pictures");
		// The four images are children of Pictures and are handed out in order as img1 to img4.
		GameObject[] images = Several ("img", 4, pictures.transform);
		pictures.img1 = images [0];
		pictures.img2 = images [1];
		pictures.img3 = images [2];
		pictures.img4 = images [3];
	}

	static void BusSelection ()
	{
		Add<ObjectSelection> ("BusSelection").Objects = Several ("Truck", 3);
	}

	static void LevelSelection ()
	{
		Add<AudioSource> ("buttonclick");
		// All ten locks are built active.
		Add<LevelSelectionScript> ("LevelSelection").locks = Several ("lock", 10);
		// The Loading object is active but its Image is disabled.
		Add<Image> ("Loading").enabled = false;
	}

	/// <summary>A gameplay scene: the truck, one parking zone and one dustbin, with the screen's dialogs and controls.</summary>
	static void Level ()
	{
		Add<AudioSource> ("buttonclick");
		Transform ui = Make ("Canvas").transform;
		GameObject manager = Make ("GameManager");
		manager.AddComponent<EnviormentHandler> ();

		ObjectiveDialogScript objective = manager.AddComponent<ObjectiveDialogScript> ();
		objective.ObjectiveDialog = Make ("ObjectiveDialog", ui, false);
		// The text component itself starts empty; only TextAnimation holds the objective line.
		Add<Text> ("ObjectiveText", objective.ObjectiveDialog.transform).gameObject.AddComponent<TextAnimation> ().objectiveText = "Park by the dustbin and empty it";
		TutorialScript tutorial = manager.AddComponent<TutorialScript> ();
		tutorial.objectiveDialoge = objective.ObjectiveDialog;
		tutorial.tutorialMenu = Make ("TutorialMenu", ui, false);
		// The tutorial images are inactive on their own as well as under the inactive menu.
		tutorial.tutorialImages = Several ("TutorialImage", 4, tutorial.tutorialMenu.transform, false);

		// Accelerate, brake, left, right, steering: GarbageControlsScript picks by these indexes.
		GameObject driveControls = Make ("DriveControls", ui);
		GameObject[] truckControls = Several ("TruckControl", 5, driveControls.transform);
		GameObject pauseButton = Make ("PauseButton", ui);
		PauseMenuScript pause = manager.AddComponent<PauseMenuScript> ();
		pause.PauseDailog = Make ("PauseDialog", ui, false);
		pause.buttonschecked = Make ("ButtonsChecked", pause.PauseDailog.transform);
		pause.steeringchecked = Make ("SteeringChecked", pause.PauseDailog.transform);
		// These are indexes 2 to 4 of truckControls: left, right and steering.
		pause.LeftButton = truckControls [2];
		pause.RightButton = truckControls [3];
		pause.Steering = truckControls [4];
		// pauseMenu points at the manager, the object that carries PauseMenuScript.
		manager.AddComponent<GamePlaySceneBackHandler> ().pauseMenu = manager;
		CameraButtonScript cameraButton = Add<CameraButtonScript> ("CameraButton", ui);
		objective.Extras = new[] { driveControls, pauseButton };

		GameObject[] cameras = Several ("DashBoardCamera", 4);
		ReachedParkingScript parking = Make ("ParkingZone").AddComponent<ReachedParkingScript> ();
		// The zone's position and turn decide where the truck is reported parked at step 4.
		parking.transform.position = new Vector3 (20, 0, 40);
		parking.transform.eulerAngles = new Vector3 (0, 90, 0);
		Make ("arrow", parking.transform);
		Make ("parking path", parking.transform);
		parking.MainCamera = Make ("MainCamera");
		parking.ParkingCamera = Make ("ParkingCamera", null, false);
		parking.DashBoard = Make ("DashBoard");
		parking.DashBoardCamera1 = cameras [0];
		parking.DashBoardCamera2 = cameras [1];
		parking.DashBoardCamera3 = cameras [2];
		parking.DashBoardCamera4 = cameras [3];
		parking.GarbageControls = Make ("GarbageControls", ui, false);
		parking.barbg = Make ("BarBackground", ui, false);
		parking.barfill = Make ("BarFill", ui, false);
		// An x scale of 0 makes the bar fill start empty.
		parking.barfill.transform.localScale = new Vector3 (0, 1, 1);

		// The truck is the Player collider's grandparent, and the trailer the next child of their parent.
		Transform world = Make ("World").transform;
		Transform vehicles = Make ("Vehicles", world).transform;
		GameObject truck = Make ("Truck", vehicles);
		truck.AddComponent<Rigidbody> ();
		Make ("Trailer", vehicles);
		Add<BoxCollider> ("PlayerCollider", Make ("Body", truck.transform).transform).tag = "Player";
		Add<BoxCollider> ("TruckBed", truck.transform).tag = "Truck";
		// Each front wheel gets its own WheelCollider, whose rpm stays 0 unless something sets it.
		foreach (GameObject wheel in Several ("FrontWheel", 2, truck.transform))
			wheel.AddComponent<RotateWheelFront> ().wheel = wheel.AddComponent<WheelCollider> ();
		GameObject bigArm = Make ("BaraPhuntru", truck.transform);
		GameObject smallArm = Make ("ChotaPhuntru", bigArm.transform);
		// The Jaw sits under the small arm, which sits under the big arm, so turning either arm
		// carries the jaw with it.
		Transform jaw = Add<BoxCollider> ("Jaw", smallArm.transform).transform;
		jaw.tag = "Jaw";
		// The parent is set first, so this localPosition puts BinPosition one unit above the jaw.
		Make ("BinPosition", jaw).transform.localPosition = new Vector3 (0, 1, 0);

		GarbageControlsScript garbage = Add<GarbageControlsScript> ("GarbageController", Make ("Controllers", world).transform);
		garbage.GarbageControls = parking.GarbageControls;
		garbage.TruckControls = truckControls;
		garbage.BaraPhuntru = bigArm;
		garbage.ChotaPhuntru = smallArm;
		garbage.sideCamera = parking.ParkingCamera;
		garbage.mainCamera = parking.MainCamera;
		garbage.Truck = truck;
		garbage.binRealPosition = Make ("BinRealPosition", world);
		// One dustbin is built in this scene, matching this count.
		garbage.TotalDustbins = 1;
		garbage.buttonText = Add<Text> ("Text", cameraButton.transform);

		// Five parts and the trash, its sixth child.
		JawCheckerScript bin = Add<JawCheckerScript> ("Dustbin", world);
		bin.gameObject.AddComponent<BoxCollider> ();
		bin.transform.position = new Vector3 (24, 0, 40);
		// The parts and the trash are made after the bin is moved to (24, 0, 40). Make keeps them
		// at the world origin, so each gets a local offset of (-24, 0, -40).
		Several ("BinPart", 5, bin.transform);
		Add<DestroyTrash> ("Trash", bin.transform);
		bin.garbageController = garbage.gameObject;
		bin.detachText = Make ("DetachText", ui, false);

		GaldelorBhaiKiFarmaish flow = manager.AddComponent<GaldelorBhaiKiFarmaish> ();
		GameCompleteScript win = Add<GameCompleteScript> ("GameCompleteDialog", ui, false);
		// Ten zeroed prices, one slot per level.
		win.levelWinPrice = new int[10];
		win.cashText = Add<Text> ("Cash", win.transform);
		win.fuelText = Add<Text> ("Fuel", win.transform);
		win.distanceText = Add<Text> ("Distance", win.transform);
		flow.GameCompleteDialog = win.gameObject;
		GameOverScript over = Add<GameOverScript> ("GameOverDialog", ui, false);
		over.levelFailPrice = new int[10];
		over.cashText = Add<Text> ("Cash", over.transform);
		over.fuelText = Add<Text> ("Fuel", over.transform);
		over.distanceText = Add<Text> ("Distance", over.transform);
		// Both dialogs start inactive; the game flow activates one of them.
		flow.GameOverDialog = over.gameObject;
	}
}
