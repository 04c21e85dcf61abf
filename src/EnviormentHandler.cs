/*
 * At scene start, it instantiates one prefab from Resources, Env1 to Env4, picked by
 * GameConstants.enviormentNo. Any other number loads nothing.
 */
using UnityEngine;

public class EnviormentHandler : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		switch (GameConstants.enviormentNo) {
		case 1:
			GameObject.Instantiate(Resources.Load("Env1") as GameObject);
			break;
		case 2:
			GameObject.Instantiate(Resources.Load("Env2") as GameObject);
			break;
		case 3:
			GameObject.Instantiate(Resources.Load("Env3") as GameObject);
			break;
		case 4:
			GameObject.Instantiate(Resources.Load("Env4") as GameObject);
			break;
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
