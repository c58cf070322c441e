// Stand-in for the racing AI plug-in: one car's race state and the race countdown, as the host sets
// them; no car is driven.
using System;
using UnityEngine;

public class IRDSCarControllerAI : MonoBehaviour {
	public string driverName, carName;
	public int racePosition, lap, playerNumber;
	// Times in seconds.
	public float currentLapTime, fastestLapTime, totalTime, pitsTime;
	public bool endRace, wrongWay, pitsAutopilot, blueFlag, autoBrake, autoSteering, autoThrottle, respawn, flipped;

	public string GetDriverName() => driverName;
	public string GetCarName() => carName;
	public int GetLap() => lap;
	public bool GetEndRace() => endRace;
	public float GetFastestLapTime() => fastestLapTime;
	public float GetTotalTime() => totalTime;
	public string GetCurrentLapTimeString() => TimeString(currentLapTime);
	public string GetFastestLapTimeString() => TimeString(fastestLapTime);
	public string GetTotalTimeString() => TimeString(totalTime);
	public void FlipCar() { flipped = true; }

	static string TimeString(float seconds) {
		TimeSpan time = TimeSpan.FromSeconds(seconds);
		return $"{(int)time.TotalMinutes}:{time.Seconds:00}.{time.Milliseconds:000}";
	}
}

public static class IRDSStatistics {
	// The countdown in seconds; the race may start once it has run out.
	public static float raceStartTime;
	public static bool GetCanRace() => raceStartTime <= 0;
}
