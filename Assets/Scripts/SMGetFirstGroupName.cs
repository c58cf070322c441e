/*
 * A PlayMaker state action that copies the scene manager's FirstGroup name into a string variable
 * when its state is entered, then finishes in the same step.
 */
using HutongGames.PlayMaker;
using UnityEngine;


[ActionCategory("Scene Manager")]
[Tooltip("Loads the first group name into a variable.")]
[Title("Get First Group Name")]
public class SMGetFirstGroupName : SMFsmStateAction {
	[Tooltip("Variable which should be filled with the first group name.")]
	[UIHint(UIHint.Variable)]
	[RequiredField]
	public FsmString storeResult;

	public override void Reset() {
		this.storeResult = null;
	}


	public override void DoEnter() {
		this.storeResult.Value = SMInitializeSceneManager.sceneManager.FirstGroup;
		this.Finish();
	}
}
