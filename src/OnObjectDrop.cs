using UnityEngine;

public class OnObjectDrop : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnCollisionEnter(Collision other)
    {
        // Any contact with a Ground-tagged collider ends the game.
        if(other.collider.tag.Equals("Ground"))
        {
            FindObjectOfType<GaldelorBhaiKiFarmaish>().ShowGameOver();
        }
    }
}
