/*
 * Bobs the object by setting its world y to time-sampled Perlin noise after all Update calls.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Perlin Shake")]
public class PerlinNoiseShake : MonoBehaviour
{
	public float heightScale = 1.0F;
	public float xScale = 1.0F;
    
	void LateUpdate() {
		// PerlinNoise returns about 0 to 1, so y spans about 0 to heightScale; xScale sets the
		// speed.
		float height = heightScale * Mathf.PerlinNoise(Time.time * xScale, 0);
		Vector3 pos = transform.position;
		pos.y = height;
		transform.position = pos;
	}
}
