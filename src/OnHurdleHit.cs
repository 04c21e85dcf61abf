using UnityEngine;

public class OnHurdleHit : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Any collision with this object ends the game, whatever the other collider is.
	/// </summary>
	void OnCollisionEnter(Collision other)
	{
		GameObject.FindObjectOfType<GaldelorBhaiKiFarmaish>().ShowGameOver();
	}
}
