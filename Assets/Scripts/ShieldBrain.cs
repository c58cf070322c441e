/*
 * On each collision, plays a hit effect aimed away from the collider, cycles through four hit
 * slots and drains 0.1 energy; Start resets energy to 1 and the slot to 0.
 */
using UnityEngine;

[System.Serializable]
public class ShieldBrain : EchoGameObject 
{
	public float shieldEnergy;
	public int curShieldHit ;
	public override void OnCollisionEnter (Collision col) {
		Vector3 shootdir = cachedTransform.position - col.transform.position;
		ShieldHit(curShieldHit,shootdir,0.25f);
		// The slot wraps from 3 back to 0, so a fifth hit reuses slot 0.
		curShieldHit= (curShieldHit+1)%4; //0,1,2,3
		shieldEnergy-=0.1f;
		// Energy keeps falling after it reaches zero, so every later hit fires the shield-down
		// effect again.
		if (shieldEnergy<=0)
			EchoFXEvent.ShieldDown_echoShader(this,0.5f,2f);	
	}
	public override void Start () {
		shieldEnergy = 1f;
		curShieldHit = 0;
	}
	public override void ShieldHit(int ishieldhitid, Vector3 ishootdir, float iduration){
		EchoFXEvent.ShieldHit_echoShader(this, ishieldhitid,ishootdir,0.02f,0.5f,iduration);	
		EchoFXEvent.Random_echoUV(this,iduration);
	}
}
