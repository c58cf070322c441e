/*
 * A PlayMaker state action that, when its state is entered, writes the scene manager's after-group
 * action into a string variable as its ToString text and finishes at once.
 */
using System;
using HutongGames.PlayMaker;
using UnityEngine;


[ActionCategory("Scene Manager")]
[Tooltip("Loads the action to be performed after a group is finished into a variable.")]
[Title("Get Action After Group")]
public class SMGetActionAfterGroup : SMFsmStateAction {
	[Tooltip("Variable which should be filled with the action. Values are: LoadNextLevel, LoadScreen.")]
	[UIHint(UIHint.Variable)]
	[RequiredField]
	public FsmString storeResult;

	public override void Reset() {
		this.storeResult = null;
	}


	public override void DoEnter() {
		// The enum-like value is turned into text, so later comparisons must use its names as
		// strings.
		this.storeResult.Value = SMInitializeSceneManager.sceneManager.ActionAfterGroup.ToString();
		this.Finish();
	}
}
