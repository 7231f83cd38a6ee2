using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The start: builds the scenes, opens 0_MainMenu and plays the engine's and the player's part
/// from commands read one a line (see README). Application.Quit or the end of input ends it.
/// </summary>
public static class Program {
	/// <summary>The length of one frame, in seconds: a binary fraction, so that time adds up exactly.</summary>
	public const float frame = 1f / 16;

	public static void Main() {
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Start();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) Do(line);
	}

	public static void Start() {
		if (Engine.sceneNames.Count == 0) Scenes.Register();
		Engine.Load("0_MainMenu");
		Console.WriteLine("[scene 0_MainMenu]");
		Engine.Frame(frame);
	}

	/// <summary>The object of that name, active or not.</summary>
	public static GameObject Get(string name) { return Engine.objects.FirstOrDefault(g => g.name == name); }

	public static void Do(string line) {
		var word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0) return;
		var scene = Engine.scene;
		bool onObject = word.Length > 1 && "press hit enter down drag up show".Split(' ').Contains(word[0]);
		var target = onObject ? Get(string.Join(" ", word.Skip(1))) ?? named(word[1]) : null;
		if (onObject && target == null) return;
		switch (word[0]) {
		case "press":
			target.SendMessage(word[2], word.Length > 3 ? value(word[3]) : null);
			break;
		case "key":
			Input.held.Add(Enum.Parse<KeyCode>(word[1]));
			Engine.Frame(frame);
			Input.held.Clear();
			return;
		case "wait":
			for (int i = (int)Math.Round(float.Parse(word[1]) / frame); i > 0 && !Engine.quit; i--) Engine.Frame(frame);
			break;
		case "hit":
		case "enter":
			var other = named(word.ElementAtOrDefault(2));
			if (other == null) return;
			if (word[0] == "hit") target.SendMessage("OnCollisionEnter", new Collision { gameObject = other });
			else target.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
			break;
		case "down":
			target.SendMessage("OnMouseDown");
			break;
		case "drag":
			Input.mousePosition = new Vector3(float.Parse(word[2]), 0, 0);
			target.SendMessage("OnMouseDrag");
			break;
		case "up":
			target.SendMessage("OnMouseUp");
			break;
		case "show":
			show(target);
			return;
		case "prefs":
			Console.WriteLine("Level " + PlayerPrefs.GetInt("Level") + ", levelConditions " + PlayerPrefs.GetInt("levelConditions"));
			Console.WriteLine("GameManager: " + values(GameManager.Instance));
			return;
		case "quit":
			Engine.quit = true;
			return;
		default:
			Console.WriteLine("commands: press OBJECT MESSAGE [VALUE], key KEY, wait SECONDS, hit OBJECT HITTER, enter OBJECT TRIGGER, down/drag/up OBJECT [SCREEN_X], show OBJECT, prefs, quit");
			return;
		}
		bool loading = Engine.pendingLoad != null;
		if (word[0] != "wait") Engine.Frame(frame);
		if (!loading && Engine.scene == scene) return;
		Console.WriteLine("[scene " + Engine.scene + "]");
		// The new scene's scripts start.
		Engine.Frame(frame);
	}

	/// <summary>The object of that name, or null once it is said that there is none.</summary>
	static GameObject named(string name) {
		var g = Get(name);
		if (g == null) Console.WriteLine("no object " + name);
		return g;
	}

	static object value(string text) {
		if (int.TryParse(text, out var whole)) return whole;
		if (float.TryParse(text, out var real)) return real;
		return text;
	}

	static void show(GameObject g) {
		var t = g.transform;
		Console.WriteLine(g.name + ": active " + g.activeInHierarchy + ", position " + t.position + ", rotation " + t.localEulerAngles + ", scale " + t.localScale);
		foreach (var c in g.GetComponents<Component>().Where(c => !(c is Transform || c is iTween)))
			Console.WriteLine("  " + c.GetType().Name + ": " + values(c));
	}

	/// <summary>Whether it is enabled, and the public fields that hold a plain value.</summary>
	static string values(object o) {
		var fields = o.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
			.Where(f => f.FieldType.IsPrimitive || f.FieldType == typeof(string) || f.FieldType == typeof(Color))
			.Select(f => f.Name + " " + f.GetValue(o));
		return string.Join(", ", o is Behaviour b ? fields.Prepend("enabled " + b.enabled) : fields);
	}
}
