/*
 * Drives an excavator from held UI buttons: each touch-down method sets a flag, its touch-up
 * clears it, and Update applies the set flags every frame. Rotation turns the base about its local
 * Y axis, while down and up move the hook and resize the rope in the same frame.
 */
using UnityEngine;

public class ExcavatorHandlerScript : MonoBehaviour {

	public GameObject machineBase;
	public GameObject machineRope;
	public GameObject machineHook;
	float rotateAngle;
	bool leftRotation;
	bool rightRotation;
	bool moveUp;
	bool moveDown;

	// Use this for initialization
	void Start () {
		// Degrees per second, scaled by Time.deltaTime in Update.
		rotateAngle = 20f;
		leftRotation = false;
		rightRotation = false;
		moveUp = false;
		moveDown = false;
	}

	public void touchDownToRotateLeftExcavator()
	{
		leftRotation = true;
	}

	public void touchUpToRotateLeftExcavator()
	{
		leftRotation = false;
	}

	public void touchDownToRotateRightExcavator()
	{
		rightRotation = true;
	}

	public void touchUpToRotateRightExcavator()
	{
		rightRotation = false;
	}

	public void touchDownToMoveDownExcavator()
	{
		moveDown = true;
	}
	
	public void touchUpToMoveDownExcavator()
	{
		moveDown = false;
	}

	public void touchDownToMoveUptExcavator()
	{
		moveUp = true;
	}
	
	public void touchUpToMoveUpExcavator()
	{
		moveUp = false;
	}

	// Update is called once per frame
	void Update () {
		// If both are held, left beats right, and below, down beats up.
		if(leftRotation)
		{
			machineBase.transform.localEulerAngles = new Vector3 (machineBase.transform.localEulerAngles.x, machineBase.transform.localEulerAngles.y + Time.deltaTime * rotateAngle,machineBase.transform.localEulerAngles.z);
		}
		else if(rightRotation)
		{
			machineBase.transform.localEulerAngles = new Vector3 (machineBase.transform.localEulerAngles.x, machineBase.transform.localEulerAngles.y - Time.deltaTime * rotateAngle,machineBase.transform.localEulerAngles.z);
		}

		if(moveDown)
		{
			// The hook and rope are clamped separately: the hook moves 2 units per second within
			// -1.784402 to 0.253, and the rope's Y scale grows 1 per second within 0 to 1.
			machineHook.transform.localPosition = new Vector3(machineHook.transform.localPosition.x,Mathf.Clamp(machineHook.transform.localPosition.y - Time.deltaTime * 2f,-1.784402f,0.253f), machineHook.transform.localPosition.z);
			machineRope.transform.localScale = new Vector3(1f,Mathf.Clamp(machineRope.transform.localScale.y + Time.deltaTime,0f,1f),1f);
		}
		else if(moveUp)
		{
			// The rope shrinks at 0.9 per second, slower than it grows, so after one second down
			// and one second up it sits at 0.1 scale.
			machineRope.transform.localScale = new Vector3(1f,Mathf.Clamp(machineRope.transform.localScale.y - Time.deltaTime * 0.9f,0f,1f),1f);
			machineHook.transform.localPosition = new Vector3(machineHook.transform.localPosition.x,Mathf.Clamp(machineHook.transform.localPosition.y + Time.deltaTime * 2f,-1.784402f,0.253f), machineHook.transform.localPosition.z);
		}
	}
}
