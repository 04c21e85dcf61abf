using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void LevelSelectionLocksBeyondTotalLevelsAndATapLoadsThatLevel ()
	{
		Host.Register ("Level3", () => new GameObject ("level three"));
		PlayerPrefs.SetInt ("totalLevels", 2);
		LevelSelectionScript selection = Add<LevelSelectionScript> ("LevelSelection");
		selection.locks = new GameObject[10];
		for (int i = 0; i < 10; i++)
			selection.locks [i] = new GameObject ("lock" + i);
		Add<AudioSource> ("buttonclick");
		Image loading = Add<Image> ("Loading");
		loading.enabled = false;
		Host.Frame (0.02f);

		Assert.False (selection.locks [1].activeSelf);
		Assert.True (selection.locks [2].activeSelf);

		selection.LevelButtonClicked (2);
		Assert.True (loading.enabled);
		Assert.Equal (2, PlayerPrefs.GetInt ("CurrentLeve1"));
		Assert.Equal ("Level3", Application.loadedLevelName);
		Assert.NotNull (GameObject.Find ("level three"));
	}
}
