using UnityEngine;

/// <summary>
/// Sits on the camera button; GarbageControlsScript marks the level complete here so that the last bin
/// schedules the win screen once.
/// </summary>
public class CameraButtonScript : MonoBehaviour {

	public bool isGameComplete;
}
