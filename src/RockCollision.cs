using UnityEngine;

/// <summary>
/// Rock collision.
/// </summary>
public class RockCollision : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	/// <summary>
	/// when the rock figures hits the bus it applies a force.
	/// </summary>
	/// <param name="other">Other.</param>
	void OnCollisionEnter (Collision other)
	{
		if (other.collider.tag.Equals ("Truck")) {
			// VelocityChange adds 8 units per second along the truck's local right at once,
			// whatever its mass.
			other.rigidbody.AddRelativeForce (Vector3.right * 8, ForceMode.VelocityChange);
		}
	}
}
