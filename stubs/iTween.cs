// Stand-in for iTween: a small tween engine written from the calls in src/. Each tween is a
// component on the object it moves, so it runs on the game's scaled time and ends with its object.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { linear, easeInOutQuad, easeInCirc, easeOutElastic, easeOutBack, easeOutSine }
	public enum LoopType { none, loop, pingPong }
	enum Kind { move, rotate, scale }

	Kind kind;
	Hashtable args;
	bool local, paused, begun;
	float delay, time, speed, elapsed;
	readonly bool[] axes = new bool[3];
	Vector3 goal, from, to;
	EaseType ease;
	LoopType loop;

	/// <summary>Pairs of key and value; keys are read in any case.</summary>
	public static Hashtable Hash(params object[] args) {
		var table = new Hashtable();
		for (int i = 0; i < args.Length; i += 2) table[((string)args[i]).ToLowerInvariant()] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { start(target, Kind.move, args); }
	public static void RotateTo(GameObject target, Hashtable args) { start(target, Kind.rotate, args); }
	public static void ScaleTo(GameObject target, Hashtable args) { start(target, Kind.scale, args); }
	public static void Pause(GameObject target) { foreach (var t in tweens(target)) t.paused = true; }
	public static void Resume(GameObject target) { foreach (var t in tweens(target)) t.paused = false; }

	static IEnumerable<iTween> tweens(GameObject target) { return target.components.OfType<iTween>().Where(t => t.enabled).ToList(); }

	static void start(GameObject target, Kind kind, Hashtable args) {
		var tween = new iTween { kind = kind, args = args, local = args["islocal"] is bool b && b };
		if (args["position"] is Vector3 position) {
			tween.goal = position;
			tween.axes[0] = tween.axes[1] = tween.axes[2] = true;
		}
		for (int i = 0; i < 3; i++)
			if (args.ContainsKey("xyz"[i].ToString())) {
				tween.axes[i] = true;
				tween.goal[i] = number(args, "xyz"[i].ToString());
			}
		tween.time = args.ContainsKey("time") ? number(args, "time") : 1;
		tween.speed = number(args, "speed");
		tween.delay = number(args, "delay");
		// With no ease type given, this stub eases linearly. iTween's default ease is easeOutExpo.
		tween.ease = args["easetype"] is EaseType e ? e : EaseType.linear;
		tween.loop = args["looptype"] is LoopType l ? l : LoopType.none;
		target.AddComponent(tween);
		if (tween.delay <= 0) tween.advance(0);
	}

	static float number(Hashtable args, string key) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : 0; }

	void Update() {
		if (!paused) advance(Time.deltaTime);
	}

	void advance(float dt) {
		if (delay > 0) {
			delay -= dt;
			if (delay > 0) return;
			dt = -delay;
		}
		if (!begun) {
			// Once under way, it replaces the tweens of its kind made before it on this object.
			var all = gameObject.components;
			foreach (var old in tweens(gameObject).Where(t => t.kind == kind && all.IndexOf(t) < all.IndexOf(this))) old.stop();
			begun = true;
			from = to = get();
			float distance = 0;
			for (int i = 0; i < 3; i++)
				if (axes[i]) {
					to[i] = goal[i];
					distance += (to[i] - from[i]) * (to[i] - from[i]);
				}
			if (speed > 0) time = (float)Math.Sqrt(distance) / speed;
		}
		elapsed += dt;
		float t = time > 0 ? Math.Min(elapsed / time, 1) : 1;
		var value = get();
		for (int i = 0; i < 3; i++)
			if (axes[i]) value[i] = t < 1 ? from[i] + (to[i] - from[i]) * eased(t) : to[i];
		set(value);
		if (t < 1) return;
		if (loop == LoopType.none) {
			stop();
			if (args["oncomplete"] is string message) ((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage(message);
			return;
		}
		elapsed -= time;
		if (loop == LoopType.pingPong) {
			var turn = from;
			from = to;
			to = turn;
		}
	}

	void stop() {
		enabled = false;
		Destroy(this);
	}

	Vector3 get() {
		if (kind == Kind.scale) return transform.localScale;
		if (kind == Kind.rotate) return local ? transform.localEulerAngles : transform.eulerAngles;
		return local ? transform.localPosition : transform.position;
	}

	void set(Vector3 value) {
		if (kind == Kind.scale) transform.localScale = value;
		else if (kind == Kind.rotate && local) transform.localEulerAngles = value;
		else if (kind == Kind.rotate) transform.eulerAngles = value;
		else if (local) transform.localPosition = value;
		else transform.position = value;
	}

	float eased(float t) {
		switch (ease) {
		case EaseType.easeInOutQuad: return t < 0.5f ? 2 * t * t : 1 - 2 * (1 - t) * (1 - t);
		case EaseType.easeInCirc: return 1 - (float)Math.Sqrt(1 - t * t);
		case EaseType.easeOutElastic: return t >= 1 ? 1 : (float)(Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * 2 * Math.PI / 3)) + 1;
		case EaseType.easeOutBack: return 1 + 2.70158f * (t - 1) * (t - 1) * (t - 1) + 1.70158f * (t - 1) * (t - 1);
		case EaseType.easeOutSine: return (float)Math.Sin(t * Math.PI / 2);
		default: return t;
		}
	}
}
