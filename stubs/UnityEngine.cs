// Stand-in for the Unity engine (namespace UnityEngine): only what the game's scripts call.
// Nothing is rendered or simulated; the start plays the engine's part through SendMessage.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component {}

	public class Transform : Component { public Vector3 position; }

	public class Rigidbody : Component { public Vector3 velocity; }

	public class GameObject {
		public string name;
		public Transform transform;
		readonly List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		// Calls the method of that name on each component, whatever its access, on whichever class
		// of the component's hierarchy declares it.
		public void SendMessage(string methodName, object value = null) {
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			foreach (Component component in components.ToArray()) {
				for (Type type = component.GetType(); type != null; type = type.BaseType) {
					MethodInfo method = type.GetMethod(methodName, flags);
					if (method == null) continue;
					method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
					break;
				}
			}
		}
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	}

	public class Collision { public Transform transform; }

	public static class Mathf {
		// 2-D gradient noise: a pseudo-random unit gradient at each lattice point, blended with
		// the quintic fade curve; 0.5 on the lattice, within 0 to 1 elsewhere.
		public static float PerlinNoise(float x, float y) {
			int x0 = (int)MathF.Floor(x), y0 = (int)MathF.Floor(y);
			float fx = x - x0, fy = y - y0, u = Fade(fx), v = Fade(fy);
			float bottom = Lerp(Gradient(x0, y0, fx, fy), Gradient(x0 + 1, y0, fx - 1, fy), u);
			float top = Lerp(Gradient(x0, y0 + 1, fx, fy - 1), Gradient(x0 + 1, y0 + 1, fx - 1, fy - 1), u);
			return 0.5f + Lerp(bottom, top, v) * 0.70710677f;
		}

		static float Fade(float t) => t * t * t * (t * (t * 6 - 15) + 10);

		static float Lerp(float a, float b, float t) => a + (b - a) * t;

		static float Gradient(int ix, int iy, float dx, float dy) {
			uint hash = unchecked((uint)(ix * 374761393 + iy * 668265263));
			hash = unchecked((hash ^ (hash >> 13)) * 1274126177);
			float angle = (hash >> 16) * (MathF.PI * 2 / 65536);
			return MathF.Cos(angle) * dx + MathF.Sin(angle) * dy;
		}
	}

	public static class Time { public static float time; }

	public static class Application { public static string loadedLevelName; }

	[AttributeUsage(AttributeTargets.Class)]
	public class RequireComponent : Attribute { public RequireComponent(Type type) {} }

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) {} }
}
