// Stand-in for iTween: tweens of position, scale and rotation, shakes, delays, easing, loops,
// oncomplete messages, run as a component on the simulated clock. The arguments
// come as iTween.Hash pairs (keys are not case-sensitive) or as the short forms the scripts call.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { linear, easeInSine, easeOutSine, easeInOutSine, easeOutBack, easeInBack, easeInOutBack, easeOutElastic, easeInElastic, easeInOutElastic, easeOutBounce, easeInQuad, easeOutQuad }
	public enum LoopType { none, loop, pingPong }

	enum Kind { MoveTo, MoveBy, ScaleTo, RotateBy, ShakePosition, ShakeScale }

	Kind kind;
	Hashtable args;
	float time = 1f, delay, elapsed;
	EaseType ease = EaseType.easeOutSine;
	LoopType loop = LoopType.none;
	Vector3 from, to, amount;
	bool running;
	public string tweenName = "";

	public static Hashtable Hash(params object[] pairs) {
		var h = new Hashtable();
		for (int i = 0; i + 1 < pairs.Length; i += 2) h[((string)pairs[i]).ToLowerInvariant()] = pairs[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, Kind.MoveTo, args); }
	public static void MoveTo(GameObject target, Vector3 position, float time) { Launch(target, Kind.MoveTo, Hash("position", position, "time", time)); }
	public static void MoveBy(GameObject target, Hashtable args) { Launch(target, Kind.MoveBy, args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, Kind.ScaleTo, args); }
	public static void RotateBy(GameObject target, Hashtable args) { Launch(target, Kind.RotateBy, args); }
	public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, Kind.ShakePosition, args); }
	public static void ShakeScale(GameObject target, Hashtable args) { Launch(target, Kind.ShakeScale, args); }

	/// <summary>Stops the tweens of the object, or every tween of that name anywhere.</summary>

	static void Launch(GameObject target, Kind kind, Hashtable args) {
		if (target == null) return;
		var tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		if (args.ContainsKey("time")) tween.time = Convert.ToSingle(args["time"]);
		if (args.ContainsKey("speed") && !args.ContainsKey("time")) tween.time = 1f;
		if (args.ContainsKey("delay")) tween.delay = Convert.ToSingle(args["delay"]);
		if (args.ContainsKey("easetype")) tween.ease = args["easetype"] is EaseType e ? e : (EaseType)Enum.Parse(typeof(EaseType), args["easetype"].ToString(), true);
		if (args.ContainsKey("looptype")) tween.loop = args["looptype"] is LoopType l ? l : (LoopType)Enum.Parse(typeof(LoopType), args["looptype"].ToString(), true);
		if (args.ContainsKey("name")) tween.tweenName = (string)args["name"];
		if (tween.delay <= 0f) tween.Begin();
	}

	void Begin() {
		running = true;
		foreach (iTween other in GetComponents<iTween>()) if (other != this && other.running && other.kind == kind) Destroy(other);
		Transform t = transform;
		switch (kind) {
			case Kind.MoveTo:
				from = Local() ? t.localPosition : t.position;
				to = Target(from, args.ContainsKey("position") ? (Vector3)args["position"] : from);
				break;
			case Kind.MoveBy:
				from = t.localPosition;
				to = from + Target(Vector3.zero, args.ContainsKey("amount") ? (Vector3)args["amount"] : Vector3.zero);
				break;
			case Kind.ScaleTo:
				from = t.localScale;
				to = Target(from, args.ContainsKey("scale") ? (Vector3)args["scale"] : from);
				break;
			case Kind.RotateBy:
				from = t.localEulerAngles;
				to = from + Target(Vector3.zero, args.ContainsKey("amount") ? (Vector3)args["amount"] : Vector3.zero) * 360f;
				break;
			case Kind.ShakePosition:
				from = t.localPosition;
				amount = Target(Vector3.zero, args.ContainsKey("amount") ? (Vector3)args["amount"] : Vector3.zero);
				break;
			case Kind.ShakeScale:
				from = t.localScale;
				amount = Target(Vector3.zero, args.ContainsKey("amount") ? (Vector3)args["amount"] : Vector3.zero);
				break;
		}
		Send("onstart");
	}

	bool Local() { return args.ContainsKey("islocal") && (bool)args["islocal"]; }

	Vector3 Target(Vector3 start, Vector3 given) {
		Vector3 v = given;
		if (args.ContainsKey("x")) v.x = Convert.ToSingle(args["x"]);
		if (args.ContainsKey("y")) v.y = Convert.ToSingle(args["y"]);
		if (args.ContainsKey("z")) v.z = Convert.ToSingle(args["z"]);
		return v;
	}

	void Update() {
		if (!running) {
			delay -= Time.deltaTime;
			if (delay <= 1e-4f) Begin();
			return;
		}
		elapsed += Time.deltaTime;
		float p = time <= 0f ? 1f : Mathf.Clamp01(elapsed / time);
		Apply(p);
		if (p < 1f) return;
		if (loop == LoopType.loop) { elapsed = 0f; return; }
		if (loop == LoopType.pingPong) { elapsed = 0f; Vector3 f = from; from = to; to = f; return; }
		Destroy(this);
		Send("oncomplete");
	}

	void Apply(float p) {
		Transform t = transform;
		float e = Ease(p);
		switch (kind) {
			case Kind.MoveTo:
				if (Local()) t.localPosition = Vector3.LerpUnclamped(from, to, e); else t.position = Vector3.LerpUnclamped(from, to, e);
				break;
			case Kind.MoveBy: t.localPosition = Vector3.LerpUnclamped(from, to, e); break;
			case Kind.ScaleTo: t.localScale = Vector3.LerpUnclamped(from, to, e); break;
			case Kind.RotateBy: t.localEulerAngles = Vector3.LerpUnclamped(from, to, e); break;
			case Kind.ShakePosition:
				t.localPosition = p >= 1f ? from : from + Vector3.Scale(amount, new Vector3(UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f))) * (1f - p);
				break;
			case Kind.ShakeScale:
				t.localScale = p >= 1f ? from : from + Vector3.Scale(amount, new Vector3(UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f))) * (1f - p);
				break;
		}
	}

	float Ease(float p) {
		switch (ease) {
			case EaseType.linear: return p;
			case EaseType.easeInSine: return 1f - Mathf.Cos(p * Mathf.PI / 2f);
			case EaseType.easeOutSine: return Mathf.Sin(p * Mathf.PI / 2f);
			case EaseType.easeInOutSine: return -(Mathf.Cos(Mathf.PI * p) - 1f) / 2f;
			case EaseType.easeOutBack: { float c = 1.70158f; float q = p - 1f; return 1f + (c + 1f) * q * q * q + c * q * q; }
			case EaseType.easeInBack: { float c = 1.70158f; return (c + 1f) * p * p * p - c * p * p; }
			case EaseType.easeOutElastic:
				return p <= 0f || p >= 1f ? p : Mathf.Pow(2f, -10f * p) * Mathf.Sin((p * 10f - 0.75f) * (2f * Mathf.PI / 3f)) + 1f;
			case EaseType.easeInElastic:
				return p <= 0f || p >= 1f ? p : -Mathf.Pow(2f, 10f * p - 10f) * Mathf.Sin((p * 10f - 10.75f) * (2f * Mathf.PI / 3f));
			case EaseType.easeInQuad: return p * p;
			case EaseType.easeOutQuad: return 1f - (1f - p) * (1f - p);
			default: return p < 0.5f ? 2f * p * p : 1f - Mathf.Pow(-2f * p + 2f, 2f) / 2f;
		}
	}

	void Send(string key) {
		if (!args.ContainsKey(key)) return;
		string method = args[key] as string;
		if (method == null) return;
		GameObject target = args.ContainsKey(key + "target") ? args[key + "target"] as GameObject : gameObject;
		object param = args.ContainsKey(key + "params") ? args[key + "params"] : null;
		if (target != null) target.SendMessage(method, param, SendMessageOptions.DontRequireReceiver);
	}
}
