// Stand-in for the touch controls plug-in, a device: the host sets each stick's deflection as
// touches would.
using UnityEngine;

public class TouchStick {
	// x right, y up, each -1 to 1.
	public Vector2 deflection;
	public Vector2 GetVec() => deflection;
}

public class TouchController : MonoBehaviour {
	public TouchStick[] sticks = { new TouchStick() };
	public TouchStick GetStick(int index) => sticks[index];
}
