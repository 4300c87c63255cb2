// Small working replacement for iTween, an outside tween library that no registry here serves:
// own code written from this project's callers. Each tween is a component that moves its object
// frame by frame on the engine's stand-in.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour {

	public enum EaseType { linear, easeOutSine, easeOutElastic }
	public enum LoopType { none, loop, pingPong }

	Vector3 from, to;
	Action<Vector3> apply;
	float start, time;
	EaseType ease;
	LoopType loop;
	string onComplete;
	GameObject onCompleteTarget;
	bool stopped;

	/// <summary>
	/// Pairs of key and value; keys are matched without regard to case.
	/// </summary>
	public static Hashtable Hash (params object[] args) {
		Hashtable h = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < args.Length; i += 2) {
			h[args[i]] = args[i + 1];
		}
		return h;
	}

	public static void MoveTo (GameObject target, Hashtable args) {
		Transform t = target.transform;
		add(target, args, t.position, (Vector3)args["position"], v => t.position = v);
	}

	public static void ScaleTo (GameObject target, Hashtable args) {
		Transform t = target.transform;
		add(target, args, t.localScale, axes(t.localScale, args), v => t.localScale = v);
	}

	/// <summary>
	/// Euler degrees; "speed" is then in degrees a second.
	/// </summary>
	public static void RotateTo (GameObject target, Hashtable args) {
		Transform t = target.transform;
		add(target, args, t.eulerAngles, axes(t.eulerAngles, args), v => t.eulerAngles = v);
	}

	/// <summary>
	/// Ends the object's tweens where they stand.
	/// </summary>
	public static void Stop (GameObject target) {
		foreach (iTween tween in target.components.OfType<iTween>()) {
			tween.stopped = true;
			Destroy(tween);
		}
	}

	/// <summary>
	/// The value with the axes that args gives put in; the others keep theirs.
	/// </summary>
	static Vector3 axes (Vector3 v, Hashtable args) {
		return new Vector3(get(args, "x", v.x), get(args, "y", v.y), get(args, "z", v.z));
	}

	static float get (Hashtable args, string key, float otherwise) {
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	/// <summary>
	/// "speed", when above 0, sets the time from the distance; else "time", 1 second where none.
	/// </summary>
	static void add (GameObject target, Hashtable args, Vector3 from, Vector3 to, Action<Vector3> apply) {
		iTween tween = target.AddComponent<iTween>();
		Vector3 d = to - from;
		float speed = get(args, "speed", 0);
		tween.time = speed > 0 ? (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z) / speed : get(args, "time", 1);
		tween.from = from;
		tween.to = to;
		tween.apply = apply;
		tween.start = Time.time;
		tween.ease = args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.linear;
		tween.loop = args.ContainsKey("looptype") ? (LoopType)args["looptype"] : LoopType.none;
		tween.onComplete = (string)args["oncomplete"];
		tween.onCompleteTarget = (GameObject)args["oncompletetarget"] ?? target;
	}

	void Update () {
		if (stopped) {
			return;
		}
		float e = Time.time - start;
		float p = Math.Min(e / time, 1);
		bool back = false;
		if (loop != LoopType.none) {
			float n = (float)Math.Floor(e / time);
			p = e / time - n;
			// pingPong runs every other leg from the target back to the start.
			back = loop == LoopType.pingPong && n % 2 == 1;
		}
		float k = curve(p);
		apply(back ? to + (from - to) * k : from + (to - from) * k);
		if (loop == LoopType.none && e >= time) {
			stopped = true;
			Destroy(this);
			if (onComplete != null) {
				onCompleteTarget.SendMessage(onComplete);
			}
		}
	}

	float curve (float p) {
		switch (ease) {
		case EaseType.easeOutSine:
			return (float)Math.Sin(p * Math.PI / 2);
		case EaseType.easeOutElastic:
			return p >= 1 ? 1 : (float)(Math.Pow(2, -10 * p) * Math.Sin((p - 0.075) * 2 * Math.PI / 0.3) + 1);
		default:
			return p;
		}
	}
}
