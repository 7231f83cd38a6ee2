// Stand-in for the Unity engine's player loop and scene loading: the host registers its scenes
// here, loads the first one and runs the game one frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		internal class Routine { public MonoBehaviour owner; public IEnumerator body; public float due; public int frame; public string name; }
		internal class Pending { public MonoBehaviour owner; public string method; public float due; }

		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly List<string> sceneNames = new List<string>();
		public static string scene;
		public static bool quit;
		public static string pendingLoad;
		internal static bool building;
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<Pending> invokes = new List<Pending>();
		internal static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();
		static int frameCount;

		/// <summary>Registers a scene under the next build index.</summary>
		public static void AddScene(string name, Action build) {
			sceneNames.Add(name);
			builders[name] = build;
		}

		/// <summary>Destroys every object not kept by DontDestroyOnLoad and builds the named scene;
		/// its scripts wake once all its objects are wired.</summary>
		public static void Load(string name) {
			foreach (var g in objects.Where(g => g.transform.parent == null && !g.kept).ToList())
				destroyNow(g);
			var old = objects.ToList();
			scene = name;
			building = true;
			builders[name]();
			building = false;
			foreach (var g in objects.Except(old).ToList())
				if (g.activeInHierarchy)
					foreach (var c in g.components.ToList()) wake(c);
		}

		/// <summary>Clears every object, pending call and global value, for a fresh start.</summary>
		public static void Reset() {
			foreach (var g in objects.ToList()) destroyNow(g);
			routines.Clear();
			invokes.Clear();
			destroyQueue.Clear();
			pendingLoad = null;
			scene = null;
			quit = false;
			Time.time = 0;
			Time.timeScale = 1;
			AudioListener.pause = false;
			Input.held.Clear();
			PlayerPrefs.DeleteAll();
		}

		/// <summary>One frame of the given length: pending Starts, Updates, due coroutines and
		/// Invokes, then destroys and a requested scene load.</summary>
		public static void Frame(float seconds) {
			frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (var b in scripts().Where(b => !b.started).ToList())
				if (running(b)) {
					b.started = true;
					call(b, "Start");
				}
			foreach (var b in scripts().Where(b => b.started).ToList())
				if (running(b)) call(b, "Update");
			foreach (var r in routines.ToList())
				if (r.frame < frameCount && Time.time >= r.due) {
					routines.Remove(r);
					run(r);
				}
			foreach (var p in invokes.Where(p => Time.time >= p.due).ToList()) {
				invokes.Remove(p);
				if (p.owner != null) call(p.owner, p.method);
			}
			foreach (var o in destroyQueue.ToList()) {
				if (o is GameObject g) destroyNow(g);
				else if (o is Component c) { (c as Behaviour)?.disabled(); c.destroyed = true; c.gameObject.components.Remove(c); }
			}
			destroyQueue.Clear();
			if (pendingLoad != null) {
				var name = pendingLoad;
				pendingLoad = null;
				Load(name);
			}
		}

		static IEnumerable<MonoBehaviour> scripts() { return objects.SelectMany(g => g.components).OfType<MonoBehaviour>(); }

		static bool running(Behaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

		/// <summary>Runs a coroutine to its next yield; it stops with its object.</summary>
		internal static void run(Routine r) {
			if (r.owner == null || !r.owner.gameObject.activeInHierarchy || !r.body.MoveNext()) return;
			r.due = r.body.Current is WaitForSeconds w ? Time.time + w.seconds : Time.time;
			r.frame = frameCount;
			routines.Add(r);
		}

		internal static void wake(Component c) {
			var b = c as Behaviour;
			if (b == null) return;
			if (!b.awake) {
				b.awake = true;
				call(b, "Awake");
			}
			if (b.enabled) call(b, "OnEnable");
		}

		/// <summary>Calls the script's method of that name, if it has one, with the value where it
		/// takes one; a method that returns IEnumerator runs as a coroutine. A method whose parameter
		/// cannot take the value is not called, and that is said.</summary>
		internal static bool call(Behaviour b, string name, object value = null) {
			var m = method(b.GetType(), name, value != null);
			if (m == null) return false;
			object result;
			try { result = m.Invoke(m.IsStatic ? null : b, m.GetParameters().Length == 1 ? new[] { value } : null); }
			catch (ArgumentException) {
				Console.WriteLine("SendMessage " + name + " cannot take " + value + "!");
				return true;
			}
			if (result is IEnumerator routine) ((MonoBehaviour)b).StartCoroutine(routine);
			return true;
		}

		/// <summary>The method of that name, public or private, instance or static; with a value,
		/// one taking a parameter is preferred.</summary>
		internal static MethodInfo method(Type type, string name, bool withValue) {
			var key = (type, name, withValue);
			if (!methods.TryGetValue(key, out var found)) {
				var all = new List<MethodInfo>();
				for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
					all.AddRange(t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly).Where(m => m.Name == name && m.GetParameters().Length <= 1));
				found = methods[key] = all.OrderBy(m => m.GetParameters().Length == (withValue ? 1 : 0) ? 0 : 1).FirstOrDefault(m => withValue || m.GetParameters().Length == 0);
			}
			return found;
		}

		static void destroyNow(GameObject root) {
			foreach (var g in root.tree().Where(g => g.activeInHierarchy).ToList())
				foreach (var b in g.components.OfType<Behaviour>()) b.disabled();
			foreach (var g in root.tree().ToList()) {
				foreach (var c in g.components) c.destroyed = true;
				g.destroyed = true;
				objects.Remove(g);
			}
			root.transform.parent = null;
		}
	}
}
