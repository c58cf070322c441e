/*
 * A PlayMaker state action that stores the scene manager's FirstScreenAfterLastLevel name into a
 * string variable when its state is entered, then finishes immediately.
 */
using HutongGames.PlayMaker;
using UnityEngine;


[ActionCategory("Scene Manager")]
[Tooltip("Loads the name of the first screen after the last level into a variable.")]
[Title("Get First Screen After Last Level Name")]
public class SMGetFirstScreenAfterLastLevelName : SMFsmStateAction {
	[RequiredField]
	[UIHint(UIHint.Variable)]
	[Tooltip("Variable which should be filled with the name of the first screen after the last level.")]
	public FsmString storeResult;

	public override void Reset() {
		this.storeResult = null;
	}


	public override void DoEnter() {
		this.storeResult.Value = SMInitializeSceneManager.sceneManager.FirstScreenAfterLastLevel;
		this.Finish();
	}
}
