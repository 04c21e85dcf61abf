using UnityEngine;
/// <summary>
/// Attached to rain prefab to set its position just above head of main camera so we can see rain all the time
/// </summary>
public class SetRainPosition:MonoBehaviour
{
	public GameObject mainCamera;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Keeps the rain 30 units above the camera every frame, following its x and z.
		transform.position = new Vector3 (mainCamera.transform.position.x, mainCamera.transform.position.y + 30, mainCamera.transform.position.z);
	}
}
