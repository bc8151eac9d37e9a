// Small working replacement for the iTween library: MoveTo, ScaleTo, RotateTo, Stop and Hash,
// with the ease curves and loop types the game uses, tweening over game time. Written from the
// game's calls.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutSine, easeOutElastic, easeOutBack, easeInBack }
	public enum LoopType { none, loop, pingPong }

	string kind;
	Hashtable args;
	float delay, duration, elapsed;
	EaseType ease;
	LoopType loop;
	bool begun;
	Vector3 from, to;

	/// <summary>
	/// Keys are case-insensitive.
	/// </summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	/// <summary>
	/// x, y, z or position, in world space.
	/// </summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, "position", args);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, "scale", args);
	}

	/// <summary>
	/// x, y, z in degrees, through every degree between.
	/// </summary>
	public static void RotateTo(GameObject target, Hashtable args)
	{
		Launch(target, "rotation", args);
	}

	/// <summary>
	/// Removes every tween on the object.
	/// </summary>
	public static void Stop(GameObject target)
	{
		target.components.RemoveAll(c => c is iTween);
	}

	/// <summary>
	/// A new tween of the same kind replaces the one there.
	/// </summary>
	static void Launch(GameObject target, string kind, Hashtable args)
	{
		target.components.RemoveAll(c => c is iTween && ((iTween)c).kind == kind);
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = new Hashtable(args, StringComparer.OrdinalIgnoreCase);
		tween.delay = Number("delay", 0f, tween.args);
		tween.ease = tween.args.ContainsKey("easetype") ? (EaseType)tween.args["easetype"] : EaseType.linear;
		tween.loop = tween.args.ContainsKey("looptype") ? (LoopType)tween.args["looptype"] : LoopType.none;
	}

	static float Number(string key, float value, Hashtable args)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : value;
	}

	Vector3 Current
	{
		get { return kind == "position" ? transform.position : kind == "scale" ? transform.localScale : transform.eulerAngles; }
		set
		{
			if (kind == "position")
				transform.position = value;
			else if (kind == "scale")
				transform.localScale = value;
			else
				transform.eulerAngles = value;
		}
	}

	void Begin()
	{
		begun = true;
		from = Current;
		to = args.ContainsKey(kind) ? (Vector3)args[kind] : from;
		to = new Vector3(Number("x", to.x, args), Number("y", to.y, args), Number("z", to.z, args));
		duration = args.ContainsKey("speed") ? (to - from).magnitude / Number("speed", 1f, args) : Number("time", 1f, args);
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay)
			return;
		if (!begun)
			Begin();
		float run = elapsed - delay;
		float p = duration <= 0f ? 1f : run / duration;
		if (loop == LoopType.loop)
			p = p % 1f;
		else if (loop == LoopType.pingPong)
			p = p % 2f > 1f ? 2f - p % 2f : p % 2f;
		else if (p > 1f)
			p = 1f;
		Current = from + (to - from) * Ease(p);
		if (loop == LoopType.none && p >= 1f)
			Complete();
	}

	/// <summary>
	/// The component removes itself, then oncomplete is sent to oncompletetarget, by default the
	/// tweened object.
	/// </summary>
	void Complete()
	{
		gameObject.components.Remove(this);
		if (args.ContainsKey("oncomplete"))
			((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage((string)args["oncomplete"]);
	}

	float Ease(float p)
	{
		const float back = 1.70158f;
		switch (ease)
		{
			case EaseType.easeOutSine:
				return (float)Math.Sin(p * Math.PI / 2);
			case EaseType.easeOutElastic:
				return p <= 0f || p >= 1f ? p : (float)(Math.Pow(2, -10 * p) * Math.Sin((p * 10 - 0.75) * (2 * Math.PI / 3)) + 1);
			case EaseType.easeOutBack:
				return 1f + (back + 1f) * (p - 1f) * (p - 1f) * (p - 1f) + back * (p - 1f) * (p - 1f);
			case EaseType.easeInBack:
				return (back + 1f) * p * p * p - back * p * p;
			default:
				return p;
		}
	}
}
