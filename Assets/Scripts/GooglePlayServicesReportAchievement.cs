/*
 * PlayMaker action that, on entering its state, reports the named achievement through the Google
 * Play manager singleton and finishes.
 */
using UnityEngine;

using HutongGames.PlayMaker;

[ActionCategory("Android Native")]
[Tooltip("Report an achievement")]
public class GooglePlayServicesReportAchievement : FsmStateAction {

	public FsmString achievementName;

	public override void OnEnter()
	{
		GooglePlayManager.instance.reportAchievement(achievementName.Value); 
		Finish();
	}
}
