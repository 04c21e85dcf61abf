using UnityEngine;
using Xunit;

// The engine stand-in's scene, prefs and time are static, so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh scene, prefs and time, with the game's static flags at their start values.
/// </summary>
public abstract class GameTest
{
	protected GameTest ()
	{
		Host.Reset ();
		GameConstants.binPicked = false;
		GameConstants.enviormentNo = 1;
		DestroyTrash.isTrashDestroyed = false;
		AdMediator.interstitialRequests = 0;
	}

	protected static T Add<T> (string name) where T : Component, new()
	{
		return new GameObject (name).AddComponent<T> ();
	}
}
