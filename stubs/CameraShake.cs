// Stand-in for the Camera Shake plug-in, a renderer effect: it counts the shakes asked for.
namespace ThinksquirrelSoftware.Utilities {
	public static class CameraShake {
		public static int shakes;
		public static void Shake() { shakes++; }
	}
}
