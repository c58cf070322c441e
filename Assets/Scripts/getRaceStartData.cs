/*
 * Copies the race statistics' start countdown and can-race flag into public fields every frame.
 */
using UnityEngine;



public class getRaceStartData : MonoBehaviour {
	public bool racestarted;
	public float racecountdown;

	void Start() {
	
	}

	void Update () {
		racecountdown = IRDSStatistics.raceStartTime;
		racestarted = IRDSStatistics.GetCanRace();
	}

}
