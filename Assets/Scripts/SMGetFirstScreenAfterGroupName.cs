/*
 * A PlayMaker state action that stores the scene manager's FirstScreenAfterGroup name, the screen
 * shown once a group ends, into a string variable and finishes on entry.
 */
using HutongGames.PlayMaker;
using UnityEngine;


[ActionCategory("Scene Manager")]
[Tooltip("Loads the name of the screen to be loaded after a group is finished into a variable.")]
[Title("Get First Screen After Group Name")]
public class SMGetFirstScreenAfterGroupName : SMFsmStateAction {
	[Tooltip("Variable which should be filled with the name of the first screen after a group.")]
	[UIHint(UIHint.Variable)]
	[RequiredField]
	public FsmString storeResult;

	public override void Reset() {
		this.storeResult = null;
	}


	public override void DoEnter() {
		this.storeResult.Value = SMInitializeSceneManager.sceneManager.FirstScreenAfterGroup;
		this.Finish();
	}
}
