/*
 * Each frame, copies the horizontal axis of the touch controller's stick 0 into steeringValue for
 * other scripts to read.
 */
using UnityEngine;

public class Steering : MonoBehaviour {
	public TouchController controller;
	public const int STICK_STEERING = 0; 
	public float steeringValue;
	
	// Update is called once per frame
	void Update () {
		doSteer();
	}
	
	void doSteer(){
		TouchStick steeringStick = controller.GetStick(STICK_STEERING);
		Vector2 stickVector = steeringStick.GetVec();
		steeringValue = stickVector.x;
	}
}
