// Stand-in for the car physics plug-in: it hands a controller's input on to the drivetrain and
// simulates nothing; rpm and the rigidbody's velocity are what the host sets.
using System;
using UnityEngine;

public class Drivetrain : MonoBehaviour {
	public float rpm;
	public int gear = 1;
	// Gear indices below neutral are reverse; forward gear 1 is neutral + 1, up to topGear.
	public int neutral = 1;
	public int topGear = 7;
}

public abstract class CarController : MonoBehaviour {
	public Drivetrain drivetrain;
	public float throttle, brake, steer, handbrake, clutch;
	public bool startEngine;

	void Start() { drivetrain = GetComponent<Drivetrain>(); }

	void Update() {
		GetInput(out throttle, out brake, out steer, out handbrake, out clutch, out startEngine, out int targetGear);
		drivetrain.gear = Math.Clamp(targetGear, 0, drivetrain.topGear);
	}

	protected abstract void GetInput(out float throttleInput, out float brakeInput, out float steerInput,
		out float handbrakeInput, out float clutchInput, out bool startEngineInput, out int targetGear);
}
