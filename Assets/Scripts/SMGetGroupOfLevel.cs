/*
 * A PlayMaker state action that passes a level name to the scene manager's GroupOfLevel lookup and
 * stores the returned group name into a string variable, finishing on entry.
 */
using HutongGames.PlayMaker;
using UnityEngine;


[ActionCategory("Scene Manager")]
[Tooltip("Puts the group that the given level belongs to in a variable.")]
[Title("Get Group Of Level")]
public class SMGetGroupOfLevel : SMFsmStateAction {
	[Tooltip("Name of the level that should be checked.")]
	[RequiredField]
	public FsmString levelName;

	[Tooltip("The group that the given level is in.")]
	[UIHint(UIHint.Variable)]
	[RequiredField]
	public FsmString storeResult;

	public override void Reset() {
		this.levelName = null;
		this.storeResult = null;
	}


	public override void DoEnter() {
		// The result is whatever GroupOfLevel returns for this name and is written without any
		// check.
		this.storeResult.Value = SMInitializeSceneManager.sceneManager.GroupOfLevel(this.levelName.Value);
		this.Finish();
	}
}
