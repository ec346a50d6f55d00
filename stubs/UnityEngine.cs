// Stand-in for the Unity engine (UnityEngine): only the types and members that the scripts use, and the
// engine's own part of a frame (Engine). No physics and no rendering: the host sets what the wheels report
// and touch, and GUI calls are kept as text for the host to print.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<(Component target, string method, double due, double rate)> invokes = new List<(Component, string, double, double)>();
		public static double frame = 0.02;
		public static double time;

		public static void NewScene(string name)
		{
			objects.Clear();
			invokes.Clear();
			GUI.drawn.Clear();
			Application.loadedLevelName = name;
		}

		// Awake, then Start, once to each new component of an active object.
		public static void StartNew()
		{
			foreach (var c in Scripts())
			{
				if (!c.awoken)
				{
					c.awoken = true;
					Call(c, "Awake");
				}
			}
			foreach (var c in Scripts())
			{
				if (!c.started)
				{
					c.started = true;
					Call(c, "Start");
				}
			}
		}

		/// <summary>
		/// Each frame runs FixedUpdate and Update once, and FixedUpdate runs even with
		/// Time.timeScale at 0; Unity runs FixedUpdate zero or more times a frame by game time, and
		/// not at all while timeScale is 0.
		/// </summary>
		public static void Frame()
		{
			GUI.drawn.Clear();
			StartNew();
			foreach (var c in Scripts())
				Call(c, "FixedUpdate");
			foreach (var c in Scripts())
				Call(c, "Update");
			time += frame * Time.timeScale;
			for (int i = 0; i < invokes.Count; i++)
			{
				var (target, method, due, rate) = invokes[i];
				for (; due <= time + 1e-6; due += rate)
					Call(target, method);
				invokes[i] = (target, method, due, rate);
			}
			foreach (var c in Scripts())
				Call(c, "OnGUI");
		}

		public static void Send(GameObject go, string message)
		{
			foreach (var c in go.components.ToArray())
				Call(c, message);
		}

		internal static void InvokeRepeating(Component c, string method, float delay, float rate)
		{
			invokes.Add((c, method, time + delay, rate));
		}

		static List<Component> Scripts()
		{
			var list = new List<Component>();
			foreach (var go in objects.ToArray())
				if (go.active)
					list.AddRange(go.components);
			return list;
		}

		// A message goes by name to the method without parameters, as Unity sends it; what a script throws
		// is printed and the frame goes on.
		static void Call(Component c, string message)
		{
			var m = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			try
			{
				m?.Invoke(c, null);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine(e.InnerException);
			}
		}
	}

	public class Object
	{
		public virtual string name { get; set; }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform = new Transform();
		public bool active = true;
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
		}

		public Component AddComponent(Type type)
		{
			// Awake and Start wait for the next StartNew, from Yukle or at the start of a frame;
			// Unity calls Awake inside AddComponent on an active object.
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(c => type.IsInstanceOfType(c));
		}

		public Component GetComponent(string type)
		{
			return components.Find(c => c.GetType().Name == type);
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.active && o.name == name);
		}

		public static GameObject FindWithTag(string tag)
		{
			return Engine.objects.Find(o => o.active && o.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool awoken, started;
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return (Rigidbody)GetComponent(typeof(Rigidbody)); } }
		public AudioSource audio { get { return (AudioSource)GetComponent(typeof(AudioSource)); } }

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		public Component GetComponent(string type)
		{
			return gameObject.GetComponent(type);
		}
	}

	public class MonoBehaviour : Component
	{
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.InvokeRepeating(this, methodName, time, repeatRate);
		}
	}

	public class Transform
	{
		public Vector3 position;
		public Quaternion rotation;
		/// <summary>
		/// The angles come back as they were set, so -10 stays -10; Unity gives them back between 0
		/// and 360, as 350.
		/// </summary>
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation.eulerAngles = value; } }
		// Nothing is parented, so local angles are the world's.
		public Vector3 localEulerAngles { get { return eulerAngles; } set { eulerAngles = value; } }
	}

	public class Rigidbody : Component
	{
		public Vector3 centerOfMass;
	}

	public class AudioSource : Component
	{
		public float pitch = 1;
	}

	public class GUIText : Component
	{
		public string text = "";
	}

	public class Texture : Object
	{
	}

	public class GUISkin : Object
	{
	}

	// A box the size of `size` around the object's position, for Physics.Raycast.
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public struct WheelFrictionCurve
	{
		public float stiffness;
	}

	public struct WheelHit
	{
		public Collider collider;
	}

	public class WheelCollider : Collider
	{
		// What physics would report: the host sets both.
		public float rpm { get; set; }
		public Collider ground;
		public float motorTorque, brakeTorque, steerAngle;
		public WheelFrictionCurve forwardFriction = new WheelFrictionCurve { stiffness = 1 };
		public WheelFrictionCurve sidewaysFriction = new WheelFrictionCurve { stiffness = 1 };

		public bool GetGroundHit(out WheelHit hit)
		{
			hit = new WheelHit { collider = ground };
			return ground != null;
		}
	}

	public class Camera : Component
	{
		public float fieldOfView = 60;

		public Ray ScreenPointToRay(Vector3 position)
		{
			float t = MathF.Tan(fieldOfView / 2 * Quaternion.Deg2Rad);
			var yon = new Vector3((position.x / Screen.width * 2 - 1) * t * Screen.width / Screen.height, (position.y / Screen.height * 2 - 1) * t, 1);
			return new Ray(transform.position, transform.rotation * yon);
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction * (1 / direction.magnitude);
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		// The nearest box of an active collider that the ray crosses within maxDistance.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			foreach (var go in Engine.objects)
			{
				if (!go.active || !(go.GetComponent(typeof(Collider)) is Collider k))
					continue;
				float enter = 0, exit = maxDistance;
				for (int i = 0; i < 3; i++)
				{
					float low = (go.transform.position[i] - k.size[i] / 2 - ray.origin[i]) / ray.direction[i];
					float high = (go.transform.position[i] + k.size[i] / 2 - ray.origin[i]) / ray.direction[i];
					enter = Math.Max(enter, Math.Min(low, high));
					exit = Math.Min(exit, Math.Max(low, high));
				}
				if (enter <= exit)
				{
					hitInfo.collider = k;
					maxDistance = enter;
				}
			}
			return hitInfo.collider != null;
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float this[int i] { get { return i == 0 ? x : i == 1 ? y : z; } }
		public float magnitude { get { return MathF.Sqrt(x * x + y * y + z * z); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			return a + (b - a) * Math.Clamp(t, 0, 1);
		}

		public override string ToString()
		{
			return string.Format("({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
		}
	}

	// The stand-in keeps a rotation as its Euler angles, turned in Unity's order: z, then x, then y.
	public struct Quaternion
	{
		internal const float Deg2Rad = MathF.PI / 180;
		public Vector3 eulerAngles;

		public static Quaternion LookRotation(Vector3 forward)
		{
			float x = MathF.Atan2(-forward.y, MathF.Sqrt(forward.x * forward.x + forward.z * forward.z));
			return new Quaternion { eulerAngles = new Vector3(x / Deg2Rad, MathF.Atan2(forward.x, forward.z) / Deg2Rad, 0) };
		}

		// Each angle turns the short way round.
		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			Vector3 d = b.eulerAngles - a.eulerAngles;
			d = new Vector3(Shortest(d.x), Shortest(d.y), Shortest(d.z));
			return new Quaternion { eulerAngles = a.eulerAngles + d * Math.Clamp(t, 0, 1) };
		}

		static float Shortest(float angle)
		{
			return ((angle % 360) + 540) % 360 - 180;
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			float z = q.eulerAngles.z * Deg2Rad, x = q.eulerAngles.x * Deg2Rad, y = q.eulerAngles.y * Deg2Rad;
			v = new Vector3(v.x * MathF.Cos(z) - v.y * MathF.Sin(z), v.x * MathF.Sin(z) + v.y * MathF.Cos(z), v.z);
			v = new Vector3(v.x, v.y * MathF.Cos(x) - v.z * MathF.Sin(x), v.y * MathF.Sin(x) + v.z * MathF.Cos(x));
			return new Vector3(v.x * MathF.Cos(y) + v.z * MathF.Sin(y), v.y, v.z * MathF.Cos(y) - v.x * MathF.Sin(y));
		}
	}

	public static class Mathf
	{
		public static float Abs(float f) { return Math.Abs(f); }
		public static int Clamp(int value, int min, int max) { return Math.Clamp(value, min, max); }
	}

	public static class Time
	{
		public static float timeScale = 1;
		/// <summary>
		/// Every read gives frame × timeScale, 0.02 s at scale 1; in Unity, deltaTime in Update
		/// follows the real time of the frame.
		/// </summary>
		public static float deltaTime { get { return (float)(Engine.frame * timeScale); } }
	}

	public static class Screen
	{
		public static int width = 800, height = 480;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class GUI
	{
		public static GUISkin skin;
		public static readonly List<string> drawn = new List<string>();
		public static void Box(Rect position, string text) { drawn.Add("box " + text); }
		public static void Label(Rect position, string text) { drawn.Add("label " + text); }
		public static void DrawTexture(Rect position, Texture image) { drawn.Add("texture " + image?.name); }
		public static bool Button(Rect position, Texture image) { return Button(position, "(" + image?.name + ")"); }

		// True when a finger lifts inside the rect; touches count y from the bottom, the GUI from the top.
		public static bool Button(Rect position, string text)
		{
			drawn.Add("button " + text);
			foreach (var t in Input.touches)
			{
				float y = Screen.height - t.position.y;
				if (t.phase == TouchPhase.Ended && t.position.x >= position.x && t.position.x <= position.x + position.width && y >= position.y && y <= position.y + position.height)
					return true;
			}
			return false;
		}
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { GUI.drawn.Add("turned " + angle); }
	}

	public static class Application
	{
		public static string loadedLevelName = "";
		// The scene asked for and the addresses opened, for the host to take up.
		public static string requested;
		public static readonly List<string> openedURLs = new List<string>();
		public static void LoadLevel(string name) { requested = name; }
		public static void OpenURL(string url) { openedURLs.Add(url); }
	}
}
