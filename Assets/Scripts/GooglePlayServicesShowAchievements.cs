/*
 * PlayMaker action that opens the achievements screen through the Google Play manager singleton,
 * then finishes.
 */
using UnityEngine;

using HutongGames.PlayMaker;


[Tooltip("Show Achievements")]
[ActionCategory("Android Native")]
public class GooglePlayServicesShowAchievements : FsmStateAction {


	public override void OnEnter()
	{
		GooglePlayManager.instance.showAchivmentsUI(); 
		Finish();
	}
}
