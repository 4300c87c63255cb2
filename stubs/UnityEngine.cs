// Stand-in for the Unity engine (namespace UnityEngine), which is not here: only the members that
// src/, the example and the tests call. It draws nothing; Host, at the bottom, plays the host's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }

		/// <summary>
		/// Removes a component at the end of the frame, sending it OnDisable first.
		/// </summary>
		public static void Destroy (Object obj) {
			Host.destroys.Add((Component)obj);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public void StartCoroutine (IEnumerator routine) {
			Host.step(new Host.Routine { owner = this, body = routine });
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		public Transform transform;
		public bool activeSelf { get; private set; }

		public GameObject (string name) {
			this.name = name;
			activeSelf = true;
			transform = Attach(new Transform());
			Host.scene.Add(this);
		}

		/// <summary>
		/// The first active object of that name, or null.
		/// </summary>
		public static GameObject Find (string name) {
			return Host.scene.FirstOrDefault(o => o.activeSelf && o.name == name);
		}

		public T GetComponent<T> () {
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T> () where T : Component, new() {
			return Attach(new T());
		}

		/// <summary>
		/// Not Unity's: the host attaches a component that it made with its own constructor.
		/// </summary>
		public T Attach<T> (T component) where T : Component {
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public void SetActive (bool value) {
			if (activeSelf && !value) {
				SendMessage("OnDisable");
			}
			activeSelf = value;
		}

		/// <summary>
		/// Calls the method of that name, private or static too, on each component that has it;
		/// nothing while the object is inactive.
		/// </summary>
		public void SendMessage (string method) {
			if (!activeSelf) {
				return;
			}
			foreach (Component c in components.ToArray()) {
				Host.call(c, method);
			}
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;

		public void Rotate (Vector3 eulers) {
			eulerAngles += eulers;
		}

		/// <summary>
		/// Moves along the world axes.
		/// </summary>
		public void Translate (Vector3 translation) {
			position += translation;
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x, y, z;
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	/// <summary>
	/// The host sets both at the start of each frame.
	/// </summary>
	public static class Time {
		public static float time;
		public static float deltaTime;
	}

	public static class Input {
		/// <summary>
		/// The pointer in screen pixels; the host sets it.
		/// </summary>
		public static Vector3 mousePosition;
	}

	public class Camera {
		public static Camera main = new Camera();

		/// <summary>
		/// Orthographic: 100 screen pixels a world unit, the screen's origin at the world's.
		/// </summary>
		public Vector3 ScreenToWorldPoint (Vector3 position) {
			return new Vector3(position.x / 100, position.y / 100, position.z);
		}
	}

	public static class Cursor {
		public static bool visible = true;
	}

	public static class Mathf {
		public static float Repeat (float t, float length) {
			return t - (float)Math.Floor(t / length) * length;
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine(message);
		}
	}

	public static class Application {
		/// <summary>
		/// Not Unity's: the last address opened, for the host to read.
		/// </summary>
		public static string lastURL;

		public static void OpenURL (string url) {
			lastURL = url;
			Console.WriteLine("OpenURL " + url);
		}
	}

	public class Material {
		Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public Vector2 GetTextureOffset (string name) {
			Vector2 offset;
			offsets.TryGetValue(name, out offset);
			return offset;
		}

		public void SetTextureOffset (string name, Vector2 offset) {
			offsets[name] = offset;
		}
	}

	public class Renderer : Component {
		public Material sharedMaterial = new Material();
		public int sortingOrder;
	}

	public class ParticleSystem : Component {
		public bool isPlaying;

		public void Play () {
			isPlaying = true;
		}
	}

	public class BoxCollider : Component {
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public class HeaderAttribute : Attribute {
		public HeaderAttribute (string header) {
		}
	}

	public class SpaceAttribute : Attribute {
		public SpaceAttribute (float height) {
		}
	}

	public class RequireComponent : Attribute {
		public RequireComponent (Type type) {
		}
	}

	/// <summary>
	/// Not Unity's: the host's part. It holds the scene and plays its frames in Unity's order.
	/// </summary>
	public static class Host {
		internal class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public float start, wait;
		}

		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<Component> destroys = new List<Component>();
		static List<Routine> routines = new List<Routine>();

		/// <summary>
		/// Empties the scene and sets the clock back to 0.
		/// </summary>
		public static void Reset () {
			scene.Clear();
			destroys.Clear();
			routines.Clear();
			Time.time = 0;
		}

		/// <summary>
		/// One frame: Start once for each component of an active object before its first Update,
		/// then Update, then the coroutines whose wait is over, then the frame's Destroys.
		/// </summary>
		public static void Frame (float dt) {
			Time.deltaTime = dt;
			Time.time += dt;
			foreach (MonoBehaviour c in live().Where(c => !c.started)) {
				c.started = true;
				call(c, "Start");
			}
			foreach (MonoBehaviour c in live().Where(c => c.started)) {
				call(c, "Update");
			}
			foreach (Routine r in routines.ToArray()) {
				if (Time.time - r.start >= r.wait) {
					step(r);
				}
			}
			foreach (Component c in destroys.ToArray()) {
				if (c.gameObject.activeSelf) {
					call(c, "OnDisable");
				}
				c.gameObject.components.Remove(c);
				routines.RemoveAll(r => r.owner == c);
			}
			destroys.Clear();
		}

		/// <summary>
		/// Frames of dt until the seconds have passed.
		/// </summary>
		public static void Play (float seconds, float dt) {
			for (int i = (int)Math.Round(seconds / dt); i > 0; i--) {
				Frame(dt);
			}
		}

		static List<MonoBehaviour> live () {
			return scene.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		internal static void step (Routine r) {
			routines.Remove(r);
			if (r.body.MoveNext()) {
				WaitForSeconds w = r.body.Current as WaitForSeconds;
				r.start = Time.time;
				r.wait = w == null ? 0 : w.seconds;
				routines.Add(r);
			}
		}

		internal static void call (Component c, string method) {
			MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m != null) {
				m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}
	}
}
