// Stand-in for the Unity engine (UnityEngine): only the types and members that src/ and the host
// call, with no renderer and no physics. Engine.cs holds the scene registry and the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine {

	public class Object {
		string objectName;
		internal bool destroyed;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static void Destroy(Object obj) { Engine.destroyQueue.Add(obj); }
		public static void DontDestroyOnLoad(Object obj) { ((obj as Component)?.gameObject ?? (GameObject)obj).kept = true; }

		// As in the engine, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b) { return alive(a) ? ReferenceEquals(a, b) : !alive(b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return ReferenceEquals(this, other); }
		public override int GetHashCode() { return base.GetHashCode(); }
		static bool alive(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;

		public GameObject(string name) {
			this.name = name;
			Engine.objects.Add(this);
			AddComponent(transform = new Transform());
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value) {
			if (active == value) return;
			var before = tree().Select(g => g.activeInHierarchy).ToList();
			active = value;
			var after = tree().ToList();
			for (int i = 0; i < after.Count; i++)
				if (before[i] != after[i].activeInHierarchy)
					foreach (var c in after[i].components.ToList())
						if (value) Engine.wake(c); else (c as Behaviour)?.disabled();
		}

		internal IEnumerable<GameObject> tree() {
			yield return this;
			foreach (var child in transform.children.ToList())
				foreach (var g in child.gameObject.tree()) yield return g;
		}

		public T GetComponent<T>() { return components.Where(c => !c.destroyed).OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() { return components.Where(c => !c.destroyed).OfType<T>().ToArray(); }

		public T AddComponent<T>() where T : Component, new() { return AddComponent(new T()); }

		/// <summary>Attaches a component the host made itself.</summary>
		public T AddComponent<T>(T component) where T : Component {
			foreach (RequireComponent need in typeof(T).GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(need.type.IsInstanceOfType))
					AddComponent((Component)Activator.CreateInstance(need.type));
			component.gameObject = this;
			components.Add(component);
			if (!Engine.building && activeInHierarchy) Engine.wake(component);
			return component;
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null); }

		/// <summary>Calls the method of that name on each script of this object; one that returns
		/// IEnumerator runs as a coroutine.</summary>
		public void SendMessage(string methodName, object value) {
			bool received = false;
			foreach (var c in components.ToList().OfType<MonoBehaviour>())
				if (!c.destroyed && Engine.call(c, methodName, value)) received = true;
			if (!received) Console.WriteLine("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name) {
			return Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component {
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 angles;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		// Plain: a world value is the parent's plus the local one.
		public Vector3 position {
			// The parent's rotation and scale are ignored here, so a rotated or scaled parent
			// still just adds its position; Unity also applies the parent's rotation and scale to
			// a world position.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}
		public Vector3 localEulerAngles { get { return wrap(angles); } set { angles = value; } }
		public Vector3 eulerAngles {
			// Euler angles are simply added here and wrapped into 0 to 360. Unity composes
			// rotations as quaternions, which gives the same angles only when parent and child
			// turn about one shared axis.
			get { return wrap(parent == null ? angles : parent.eulerAngles + angles); }
			set { angles = parent == null ? value : value - parent.eulerAngles; }
		}
		public Quaternion localRotation { get { return Quaternion.Euler(localEulerAngles); } set { angles = value.eulerAngles; } }

		/// <summary>
		/// This adds the angles; Unity's Rotate turns about the object's own axes, which differs as
		/// soon as more than one axis is involved.
		/// </summary>
		public void Rotate(Vector3 euler) { angles += euler; }
		public void Translate(Vector3 translation) { localPosition += translation; }

		static Vector3 wrap(Vector3 v) { return new Vector3(Mathf.Repeat(v.x, 360), Mathf.Repeat(v.y, 360), Mathf.Repeat(v.z, 360)); }
	}

	public class Behaviour : Component {
		bool isEnabled = true;
		internal bool awake, started;
		public bool enabled {
			get { return isEnabled; }
			set {
				if (isEnabled == value) return;
				isEnabled = value;
				if (!awake || !gameObject.activeInHierarchy) return;
				if (value) Engine.call(this, "OnEnable"); else Engine.call(this, "OnDisable");
			}
		}
		internal void disabled() { if (isEnabled && awake) Engine.call(this, "OnDisable"); }
	}

	public class MonoBehaviour : Behaviour {
		public void StartCoroutine(IEnumerator routine) { Engine.run(new Engine.Routine { owner = this, body = routine }); }
		/// <summary>Starts the named coroutine method; only such a start can be stopped by name.</summary>
		public void StartCoroutine(string methodName) { Engine.run(new Engine.Routine { owner = this, body = (IEnumerator)Engine.method(GetType(), methodName, false).Invoke(this, null), name = methodName }); }
		public void StopCoroutine(string methodName) { Engine.routines.RemoveAll(r => r.owner == this && r.name == methodName); }
		public void Invoke(string methodName, float time) { Engine.invokes.Add(new Engine.Pending { owner = this, method = methodName, due = Time.time + time }); }
		public static void print(object message) { Debug.Log(message); }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		public readonly Type type;
		public RequireComponent(Type type) { this.type = type; }
	}

	public class WaitForSeconds {
		public readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public override string ToString() { return new Vector3(x, y, 0).ToString(); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public float this[int axis] {
			get { return axis == 0 ? x : axis == 1 ? y : z; }
			set { if (axis == 0) x = value; else if (axis == 1) y = value; else z = value; }
		}
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z); }
	}

	public struct Quaternion {
		public Vector3 eulerAngles;
		public static Quaternion Euler(float x, float y, float z) { return new Quaternion { eulerAngles = new Vector3(x, y, z) }; }
		public static Quaternion Euler(Vector3 euler) { return new Quaternion { eulerAngles = euler }; }
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "RGBA({0}, {1}, {2}, {3})", r, g, b, a); }
	}

	public static class Mathf {
		public static int FloorToInt(float f) { return (int)Math.Floor(f); }
		public static float Repeat(float t, float length) { return t - (float)Math.Floor(t / length) * length; }
		public static float Clamp(float value, float min, float max) { return Math.Max(min, Math.Min(max, value)); }
	}

	public static class Random {
		static readonly System.Random random = new System.Random();
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}

	public static class Time {
		public static float time, deltaTime, timeScale = 1;
	}

	/// <summary>
	/// Only Escape exists here; Unity's KeyCode also covers the rest of the keyboard, the mouse and
	/// joysticks.
	/// </summary>
	public enum KeyCode { Escape }

	public static class Input {
		/// <summary>
		/// This is a plain field that the host sets, whereas in Unity mousePosition is read-only
		/// and follows the real pointer.
		/// </summary>
		public static Vector3 mousePosition;
		/// <summary>Keys the host holds down.</summary>
		public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		public static bool GetKey(KeyCode key) { return held.Contains(key); }
	}

	public static class Cursor { public static bool visible = true; }

	public static class AudioListener { public static bool pause; }

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values live only in this dictionary for as long as the process runs, whereas Unity saves
		/// them between runs.
		/// </summary>
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		public static int GetInt(string key) { return values.TryGetValue(key, out var v) ? v : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Application {
		public static void LoadLevel(string name) { Engine.pendingLoad = name; }
		public static void LoadLevel(int index) { Engine.pendingLoad = Engine.sceneNames[index]; }
		public static void Quit() { Engine.quit = true; }
	}

	public class AudioSource : Behaviour {
		public bool isPlaying;
		/// <summary>
		/// Play only sets isPlaying and no sound is made. The flag then stays true, unlike Unity,
		/// where it goes back to false once the clip ends.
		/// </summary>
		public void Play() { isPlaying = true; }
	}

	public class ParticleSystem : Component {
		public bool isPlaying;
		public void Play() { isPlaying = true; }
	}

	public class Material {
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public Vector2 GetTextureOffset(string property) { return offsets.TryGetValue(property, out var v) ? v : new Vector2(); }
		public void SetTextureOffset(string property, Vector2 offset) { offsets[property] = offset; }
	}

	public class Renderer : Component {
		public bool enabled = true;
		public int sortingOrder;
		public Material sharedMaterial = new Material();
	}

	public class MeshRenderer : Renderer { }

	public class Rigidbody : Component { public bool isKinematic; }

	public class Collider : Component { }

	public class BoxCollider : Collider { }

	public class Collision {
		public GameObject gameObject;
	}

	/// <summary>Orthographic and plain: 100 screen units make one world unit, counted from the
	/// camera's position.</summary>
	public class Camera : Behaviour {
		public static Camera main {
			get { return Engine.objects.Where(g => g.tag == "MainCamera" && g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
		}
		public Vector3 ScreenToWorldPoint(Vector3 position) {
			return transform.position + new Vector3(position.x / 100, position.y / 100, position.z);
		}
	}
}
