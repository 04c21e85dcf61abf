using UnityEngine;

/// <summary>
/// script to roatet bus wheel
/// </summary>
public class RotateWheelFront : MonoBehaviour
{
	public WheelCollider wheel;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	/// <summary>
	/// rotate bus wheel according to rpm
	/// </summary>
	void Update ()
	{
		// rpm/60 gives turns per second, and times 360 gives degrees, so 60 rpm turns 360° each
		// second.
		transform.Rotate (new Vector3 (wheel.rpm / 60f * 360f * Time.deltaTime, 0, 0));
	}
}
