/*
 * A PlayMaker state action that asks the scene manager for the levels of the named group and
 * stores the first one into a string variable.
 */
using HutongGames.PlayMaker;
using UnityEngine;


[ActionCategory("Scene Manager")]
[Tooltip("Loads the name of the first level in the given group name into a variable.")]
[Title("Get First Level In Group Name")]
public class SMGetFirstLevelInGroupName : SMFsmStateAction {
	[Tooltip("The group name.")]
	[RequiredField]
	public FsmString groupName;
	
	[Tooltip("Variable which should be filled with the name of the first level in the given group.")]
	[UIHint(UIHint.Variable)]
	[RequiredField]
	public FsmString storeResult;

	public override void Reset() {
		this.groupName = null;
		this.storeResult = null;
	}


	public override void DoEnter() {
		string[] levelsInGroup = SMInitializeSceneManager.sceneManager.LevelsInGroup(this.groupName.Value);
		// If the array is empty, null is stored instead of throwing an index error; for a group
		// listing three levels, the first entry is stored.
		this.storeResult.Value = levelsInGroup.Length > 0 ? levelsInGroup[0] : null;
		this.Finish();
	}
}
