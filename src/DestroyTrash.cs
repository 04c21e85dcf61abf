using UnityEngine;

/// <summary>
/// Sits on the trash inside a dustbin, the bin's sixth child. Trash that falls into the truck is
/// emptied out, leaving the bin its five other children.
/// </summary>
public class DestroyTrash : MonoBehaviour {

	// GarbageControlsScript reads and clears this before sending the bin back.
	public static bool isTrashDestroyed;

	void OnTriggerEnter(Collider other)
	{
		if (other.collider.tag.Equals ("Truck")) {
			isTrashDestroyed = true;
			Destroy (gameObject);
		}
	}
}
