using UnityEngine;
using Xunit;

// The engine stand-in's scene, prefs and time are static, so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh scene, prefs and time, with the example's scene builders registered
/// and the game's static flags at their start values.
/// </summary>
public abstract class GameTest
{
	protected GameTest ()
	{
		Host.Reset ();
		Scenes.Register ();
		GameConstants.binPicked = false;
		GameConstants.enviormentNo = 1;
		DestroyTrash.isTrashDestroyed = false;
		AdMediator.interstitialRequests = 0;
	}

	/// <summary>Loads the scene and runs its first frame.</summary>
	protected static void Load (string scene)
	{
		Application.LoadLevel (scene);
		Host.Frame (0.02f);
	}

	protected static T Find<T> () where T : Object
	{
		return Object.FindObjectOfType<T> ();
	}

	protected static T Add<T> (string name) where T : Component, new()
	{
		return new GameObject (name).AddComponent<T> ();
	}

	/// <summary>The scene's "buttonclick" sound, held before a tap that may end the scene.</summary>
	protected static AudioSource Click ()
	{
		return GameObject.Find ("buttonclick").audio;
	}
}
