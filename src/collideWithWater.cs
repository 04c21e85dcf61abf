using UnityEngine;

public class collideWithWater : MonoBehaviour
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
	/// When bus houses into water.
	/// </summary>
	/// <param name="other">Other.</param>
	void OnTriggerEnter(Collider other){
		// Touching a Water-tagged trigger ends the game through ShowGameOver.
		if (other.collider.tag.Equals ("Water")) {
			FindObjectOfType<GaldelorBhaiKiFarmaish> ().ShowGameOver ();
		}
	}
}
