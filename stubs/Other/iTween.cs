// Stands in for the iTween tweening plug-in: MoveTo, ScaleTo, ShakePosition, Stop and Hash, run over scaled time.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInSine, easeOutSine, easeInOutSine, easeOutBack, easeOutElastic }
	enum Kind { Move, Scale, Shake }

	Kind kind;
	Hashtable args;
	float duration, elapsed;
	bool local, started, done;
	int frame;
	Vector3 from, to;

	// Keys are matched without case ("easeType" and "easetype" are the same key).
	public static Hashtable Hash(params object[] pairs)
	{
		var h = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < pairs.Length; i += 2) h[pairs[i]] = pairs[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, Kind.Move, args);
	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, Kind.Scale, args);
	public static void ShakePosition(GameObject target, Hashtable args) => Launch(target, Kind.Shake, args);

	public static void Stop(GameObject target)
	{
		foreach (var t in target.GetComponents<iTween>()) t.Finish();
	}

	static void Launch(GameObject target, Kind kind, Hashtable args)
	{
		// A new tween of the same kind replaces the running one on that object.
		foreach (var t in target.GetComponents<iTween>()) if (t.kind == kind) t.Finish();
		var tw = target.AddComponent<iTween>();
		tw.kind = kind;
		tw.args = args;
		tw.duration = args.Contains("time") ? Convert.ToSingle(args["time"]) : 1f;
		// Only time, islocal, position, scale, x, y, z, easetype and the oncomplete keys are read
		// here. Real iTween also honours keys such as delay.
		tw.local = args.Contains("islocal") && (bool)args["islocal"];
	}

	void Finish()
	{
		done = true;
		enabled = false;
		Destroy(this);
	}

	Vector3 Pos
	{
		get => local ? transform.localPosition : transform.position;
		set { if (local) transform.localPosition = value; else transform.position = value; }
	}

	void Update()
	{
		if (done || args == null) return;
		if (!started)
		{
			started = true;
			from = kind == Kind.Scale ? transform.localScale : Pos;
			// Here position must be a Vector3, or the cast throws. Real iTween also accepts a
			// Transform as the position.
			to = kind == Kind.Move ? (Vector3)args["position"] : kind == Kind.Scale ? (Vector3)args["scale"]
				: new Vector3(Num("x"), Num("y"), Num("z"));
		}
		elapsed += Time.deltaTime;
		float p = duration > 0 ? Math.Clamp(elapsed / duration, 0f, 1f) : 1f;
		if (kind == Kind.Shake)
			Pos = p < 1f ? from + to * ((1f - p) * (frame++ % 2 == 0 ? 1f : -1f)) : from;
		else
		{
			Vector3 v = from + (to - from) * Ease(p);
			if (kind == Kind.Scale) transform.localScale = v; else Pos = v;
		}
		if (p < 1f) return;
		Finish();
		if (args["oncomplete"] is string msg)
		{
			var target = args["oncompletetarget"] as GameObject ?? gameObject;
			if (target != null) target.SendMessage(msg);
		}
	}

	float Num(string key) => args.Contains(key) ? Convert.ToSingle(args[key]) : 0f;

	float Ease(float p)
	{
		const float s = 1.70158f;
		switch (args["easetype"] is EaseType e ? e : (EaseType)(-1))
		{
			case EaseType.linear: return p;
			case EaseType.easeInSine: return 1f - MathF.Cos(p * MathF.PI / 2f);
			case EaseType.easeOutSine: return MathF.Sin(p * MathF.PI / 2f);
			case EaseType.easeInOutSine: return (1f - MathF.Cos(MathF.PI * p)) / 2f;
			case EaseType.easeOutBack: return 1f + (s + 1f) * MathF.Pow(p - 1f, 3f) + s * MathF.Pow(p - 1f, 2f);
			case EaseType.easeOutElastic:
				return p <= 0f || p >= 1f ? p : MathF.Pow(2f, -10f * p) * MathF.Sin((p * 10f - 0.75f) * 2f * MathF.PI / 3f) + 1f;
			default: return p >= 1f ? 1f : 1f - MathF.Pow(2f, -10f * p); // iTween's default, easeOutExpo
		}
	}
}
