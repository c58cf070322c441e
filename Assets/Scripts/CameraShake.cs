/*
 * PlayMaker action that fires the camera shake plugin's static Shake when its state is entered,
 * then finishes.
 */
using UnityEngine;
using HutongGames.PlayMaker;
using ThinksquirrelSoftware.Utilities;


[Tooltip("Shake the camera using the Camera shake plugin")]
[ActionCategory("Camera Shake")]
public class CameraShake : FsmStateAction
{
	public override void OnEnter()
	{
        ThinksquirrelSoftware.Utilities.CameraShake.Shake();
		Finish();
	}
}
