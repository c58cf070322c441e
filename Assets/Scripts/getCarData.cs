/*
 * Mirrors a race AI car controller's lap, position, flag and assist state into public fields every
 * frame, and forwards flip and respawn requests to it.
 */
using UnityEngine;



public class getCarData : MonoBehaviour {
	public string driverName;
	public string carName;
	public int racePosition;
	public int currentLap;
	public string currentLapTime;
	public string fastestLapTime;
	public float fastestLapTimeFloat;
	public string totalTime;
	public float totalTimeFloat;
	public float pitstopTime;
	public int playerNumber;
	public bool blueFlag;
	public bool fillFuel;
	public bool raceEnded;
	public bool wrongWay;

	public bool isAutopilot;
	public bool isAutoBrake;
	public bool isAutoThrottle;
	public bool isAutoSteering;
	public bool driveThroughPits;
	private IRDSCarControllerAI carAI;

	/// <summary>
	/// Driver and car names are read only once here, since Update does not refresh them.
	/// </summary>
	void Start() {
		carAI = GetComponent<IRDSCarControllerAI>();
		driverName = carAI.GetDriverName();
		carName = carAI.GetCarName();
	}

	void Update () {
		fastestLapTime = carAI.GetFastestLapTimeString();
		fastestLapTimeFloat = carAI.GetFastestLapTime();
		currentLapTime = carAI.GetCurrentLapTimeString();

		racePosition = carAI.racePosition;
		raceEnded = carAI.GetEndRace();
		wrongWay = carAI.wrongWay;
		currentLap = carAI.GetLap();
		isAutopilot = carAI.pitsAutopilot;
		pitstopTime = carAI.pitsTime;
		playerNumber = carAI.playerNumber;
		blueFlag = carAI.blueFlag;

		isAutoBrake = carAI.autoBrake;
		isAutoSteering = carAI.autoSteering;
		isAutoThrottle = carAI.autoThrottle;

		// Total race time is copied only after the race has ended; until then those fields keep
		// their previous values.
		if(raceEnded){
			totalTime = carAI.GetTotalTimeString();
			totalTimeFloat = carAI.GetTotalTime();
		}
	}

	public void flipCar(){
		carAI.FlipCar();
	}

	/// <summary>
	/// Only sets the controller's respawn flag; the respawn itself is left to the controller.
	/// </summary>
	public void respawnCar(){
		carAI.respawn = true;
	}
}
