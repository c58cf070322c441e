// Stand-in for the Echo shader effects, a renderer: each effect asked for is recorded, none drawn.
using System.Collections.Generic;
using UnityEngine;

public class EchoGameObject : MonoBehaviour {
	public Transform cachedTransform => transform;
	public virtual void Start() {}
	public virtual void OnCollisionEnter(Collision col) {}
	public virtual void ShieldHit(int ishieldhitid, Vector3 ishootdir, float iduration) {}
}

public static class EchoFXEvent {
	// Slot is -1 for the effects that take none.
	public static List<(string Effect, EchoGameObject On, int Slot)> played = new List<(string, EchoGameObject, int)>();

	public static void ShieldHit_echoShader(EchoGameObject obj, int slot, Vector3 direction, float a, float b, float duration) {
		played.Add(("ShieldHit", obj, slot));
	}

	public static void Random_echoUV(EchoGameObject obj, float duration) { played.Add(("RandomUV", obj, -1)); }

	public static void ShieldDown_echoShader(EchoGameObject obj, float a, float b) { played.Add(("ShieldDown", obj, -1)); }
}
