/*
 * PlayMaker action that submits its FSM integer score to the named leaderboard through the Google
 * Play manager, then finishes.
 */
using UnityEngine;

using HutongGames.PlayMaker;


[Tooltip("Post Score to leaderboard")]
[ActionCategory("Android Native")]
public class GooglePlayServicesSubmitScore : FsmStateAction {

	public FsmString leaderboardName;
	public FsmInt score;

	public override void OnEnter()
	{
		GooglePlayManager.instance.submitScore(leaderboardName.Value,  score.Value); 
		Finish();
	}
}
