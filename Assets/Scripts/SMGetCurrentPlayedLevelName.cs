/*
 * A PlayMaker state action that stores the id of the level being played into a string variable.
 * The id comes from the live level progress, or from the snapshot kept in
 * SMTakeLevelProgressSnapshot when useSnapshot is checked.
 */
using System;
using HutongGames.PlayMaker;
using UnityEngine;


[ActionCategory("Scene Manager")]
[Tooltip("Puts the name of the current played level into a variable.")]
[Title("Get Current Played Level Name")]
public class SMGetCurrentPlayedLevelName : SMFsmStateAction {
	[RequiredField]
	[UIHint(UIHint.Variable)]
	[Tooltip("The variable, where the current played level name is stored.")]
	public FsmString storeResult;

	[Tooltip("If checked, a previous level state snapshot is used for the check.")]
	public FsmBool useSnapshot;

	public override void Reset() {
		this.storeResult = null;
		this.useSnapshot = null;
	}


	public override void DoEnter() {
		if (this.useSnapshot.Value) {
			// If no snapshot exists, it logs an error and finishes without writing, so storeResult
			// keeps whatever it held before.
			if (SMTakeLevelProgressSnapshot.snapshot == null) {
				this.LogError("You must take a level progress snapshot before you can use it. Add a 'Take Level Progress Snapshot' action to your FSM.");
				this.Finish();
				return;
			}

			this.storeResult.Value = SMTakeLevelProgressSnapshot.snapshot.CurrentLevelId;
		} else {
			this.storeResult.Value = SMInitializeSceneManager.sceneManager.LevelProgress.CurrentLevelId;
		}

		this.Finish();
	}
}
