/*
 * PlayMaker action that opens the leaderboards screen through the Google Play manager singleton,
 * then finishes.
 */
using UnityEngine;

using HutongGames.PlayMaker;


[Tooltip("Show Leaderboards")]
[ActionCategory("Android Native")]
public class GooglePlayServicesShowLeaderboards : FsmStateAction {


	public override void OnEnter()
	{
		GooglePlayManager.instance.showLeaderBoardsUI(); 
		Finish();
	}
}
