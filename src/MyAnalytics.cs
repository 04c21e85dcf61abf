using UnityEngine;

/// <summary>
/// Attached as a component only; it defines no behaviour of its own.
/// </summary>
public class MyAnalytics : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
