/*
 * Stores the name of the scene Unity has loaded, read from Application.loadedLevelName, into a
 * string variable and finishes on entry. Unlike the sibling actions, it does not read the scene
 * manager.
 */
using HutongGames.PlayMaker;
using UnityEngine;


[ActionCategory("Scene Manager")]
[Tooltip("Loads the current scene name into a variable.")]
[Title("Get Current Scene Name")]
public class SMGetCurrentSceneName : SMFsmStateAction {
	[UIHint(UIHint.Variable)]
	[Tooltip("Variable which should be filled with the current scene name.")]
	[RequiredField]
	public FsmString storeResult;

	public override void Reset() {
		this.storeResult = null;
	}


	public override void DoEnter() {
		this.storeResult.Value = Application.loadedLevelName;
		this.Finish();
	}
}
