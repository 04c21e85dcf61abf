/*
 * Walks the logo screen, main menu, vehicle, environment and level choices by calling their button
 * handlers and checking which objects show, which prefs are saved and which scene loads next.
 * Prefs last across loads within a test, which the profile and rate-dialog tests rely on to
 * remember visits and choices. The chosen environment shows up in Level1 as an Env clone, and
 * setting GameConstants.enviormentNo directly steers the same choice.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void LogoScreenAsksForTheProfileOnceAndSavesDefaultsForEmptyFields ()
	{
		Load ("LogoScreen");
		LogoScreenScrip logo = Find<LogoScreenScrip> ();
		// The first Continue opens the profile dialog, hides both continue prompts and records
		// FirstTimeLogoScreen, so Continue on the second visit goes straight to MainMenu.
		logo.CountinueButtonClicked ();
		Assert.True (logo.ProfileDialog.activeSelf);
		Assert.False (logo.CountineButton.activeSelf);
		Assert.False (logo.TapToCountine.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("FirstTimeLogoScreen"));

		// Empty name and age fields are saved as Player and 00.
		logo.OkButtonClicked ();
		Assert.Equal ("Player", PlayerPrefs.GetString ("UserName"));
		Assert.Equal ("00", PlayerPrefs.GetString ("UserAge"));
		Assert.Equal ("MainMenu", Application.loadedLevelName);

		Load ("LogoScreen");
		Find<LogoScreenScrip> ().CountinueButtonClicked ();
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void LogoScreenSavesTheTypedProfile ()
	{
		Load ("LogoScreen");
		LogoScreenScrip logo = Find<LogoScreenScrip> ();
		logo.Name.text = "Asha";
		logo.Age.text = "12";
		logo.OkButtonClicked ();
		Assert.Equal ("Asha", PlayerPrefs.GetString ("UserName"));
		Assert.Equal ("12", PlayerPrefs.GetString ("UserAge"));
	}

	[Fact]
	public void MainMenuButtonsQuitDriveAndOpenPages ()
	{
		Load ("MainMenu");
		MainMenuScriptNew menu = Find<MainMenuScriptNew> ();
		Assert.False (menu.RateUsDialog.activeSelf);
		Host.Press (KeyCode.Escape);
		Host.Frame (0.02f);
		Assert.True (menu.ExitDialog.activeSelf);
		Assert.False (menu.MainMenuButtons.activeSelf);
		// No plays the click sound, closes the exit dialog and brings the buttons back; Yes asks
		// to quit.
		menu.NoButtonClicked ();
		Assert.True (Click ().isPlaying);
		Assert.False (menu.ExitDialog.activeSelf);
		Assert.True (menu.MainMenuButtons.activeSelf);
		menu.QuitButtonClicked ();
		Assert.True (menu.ExitDialog.activeSelf);
		menu.YesButtonClicked ();
		Assert.True (Host.quitRequested);

		// More Apps opens a developer page, and NewMoreAppMethod opens whatever address it is
		// given.
		menu.MoreAppsButtonClicked ();
		Assert.Contains ("developer", Host.openedURL);
		menu.NewMoreAppMethod ("https://example.com/app");
		Assert.Equal ("https://example.com/app", Host.openedURL);

		AudioSource click = Click ();
		// Cleared because No already started it, so the next assert shows that Drive itself played
		// it.
		click.isPlaying = false;
		menu.DrivebuttonClicked ();
		Assert.True (click.isPlaying);
		Assert.Equal (1, AdMediator.interstitialRequests);
		Assert.Equal ("BusSelection", Application.loadedLevelName);

		Load ("MainMenu");
		click = Click ();
		Find<MainMenuScriptNew> ().ShowRoomButtonClicked ();
		Assert.True (click.isPlaying);
		Assert.Equal ("BusSelection", Application.loadedLevelName);
	}

	[Fact]
	public void RateDialogShowsEveryThirdVisitUntilLike ()
	{
		// The third load is the first visit to show the rate dialog in place of the buttons; Later
		// hides it only until the sixth visit.
		for (int visit = 1; visit <= 3; visit++)
			Load ("MainMenu");
		MainMenuScriptNew menu = Find<MainMenuScriptNew> ();
		Assert.True (menu.RateUsDialog.activeSelf);
		Assert.False (menu.MainMenuButtons.activeSelf);
		menu.LaterButtonClicked ();
		Assert.False (menu.RateUsDialog.activeSelf);
		Assert.True (menu.MainMenuButtons.activeSelf);

		Load ("MainMenu");
		Assert.False (Find<MainMenuScriptNew> ().RateUsDialog.activeSelf);
		Load ("MainMenu");
		Load ("MainMenu");
		menu = Find<MainMenuScriptNew> ();
		Assert.True (menu.RateUsDialog.activeSelf);
		// Like stores AlreadyRated and opens the store page, and the dialog does not come back, so
		// visit nine stays clear.
		menu.LikeButtonClicked ();
		Assert.Equal (1, PlayerPrefs.GetInt ("AlreadyRated"));
		Assert.Contains ("store/apps/details", Host.openedURL);
		Assert.False (menu.RateUsDialog.activeSelf);

		for (int visit = 7; visit <= 9; visit++)
			Load ("MainMenu");
		Assert.False (Find<MainMenuScriptNew> ().RateUsDialog.activeSelf);
	}

	[Fact]
	public void MainMenuPicturesShowOneAtATimeEverySixSeconds ()
	{
		Load ("MainMenu");
		MainMenuAnimationScript pictures = Find<MainMenuAnimationScript> ();
		GameObject[] images = { pictures.img1, pictures.img2, pictures.img3, pictures.img4 };
		Assert.Equal (new[] { true, false, false, false }, images.Select (i => i.activeSelf));
		// Each picture stays six seconds: the second is up at 6, and 18 more seconds pass the
		// third and fourth and return to the first.
		Host.Run (6);
		Assert.Equal (new[] { false, true, false, false }, images.Select (i => i.activeSelf));
		Host.Run (18);
		Assert.Equal (new[] { true, false, false, false }, images.Select (i => i.activeSelf));
	}

	[Fact]
	public void VehicleChoiceShowsOneObjectAndWraps ()
	{
		Load ("BusSelection");
		ObjectSelection selection = Find<ObjectSelection> ();
		GameObject[] shown () => selection.Objects.Where (o => o.activeSelf).ToArray ();
		Assert.Equal (new[] { selection.Objects [0] }, shown ());
		// Previous from the first wraps to index 2, and Next from there wraps back to 0.
		selection.SelectPreviousObject ();
		Assert.Equal (new[] { selection.Objects [2] }, shown ());
		selection.SelectNextObject ();
		Assert.Equal (new[] { selection.Objects [0] }, shown ());
		selection.SelectNextObject ();
		Assert.Equal (new[] { selection.Objects [1] }, shown ());
	}

	[Fact]
	public void ChosenEnvironmentIsPutIntoTheLevel ()
	{
		Load ("EnvironmentSelection");
		// Environment 3 moves on to LevelSelection, and the level then holds an Env3 clone.
		Find<EnvironmentSelection> ().EnvironmentButtonClicked (3);
		Assert.Equal ("LevelSelection", Application.loadedLevelName);
		Load ("Level1");
		Assert.NotNull (GameObject.Find ("Env3(Clone)"));

		Load ("EnvironmentSelection");
		Find<EnvironmentSelection> ().BackButtonClicked ();
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void EnvironmentOutsideOneToFourLoadsNone ()
	{
		// No environment is placed for 5: none of Env1 to Env5 appears.
		GameConstants.enviormentNo = 5;
		Load ("Level1");
		Assert.DoesNotContain (Enumerable.Range (1, 5), n => GameObject.Find ("Env" + n + "(Clone)") != null);
	}

	[Fact]
	public void LevelSelectionLocksBeyondTotalLevelsAndATapLoadsThatLevel ()
	{
		PlayerPrefs.SetInt ("totalLevels", 2);
		Load ("LevelSelection");
		LevelSelectionScript selection = Find<LevelSelectionScript> ();
		// With two levels open, eight locks show, the one at index 2 among them.
		Assert.Equal (8, selection.locks.Count (l => l.activeSelf));
		Assert.True (selection.locks [2].activeSelf);

		Image loading = GameObject.Find ("Loading").GetComponent<Image> ();
		// A tap on index 1 shows the loading image, stores that index and loads Level2, since
		// scene numbers start from one.
		selection.LevelButtonClicked (1);
		Assert.True (loading.enabled);
		Assert.Equal (1, PlayerPrefs.GetInt ("CurrentLeve1"));
		Assert.Equal ("Level2", Application.loadedLevelName);

		Load ("LevelSelection");
		Find<LevelSelectionScript> ().BackButtonClicked ();
		Assert.Equal ("BusSelection", Application.loadedLevelName);
	}
}
