// Stand-in for the iTween tweening package: MoveTo, RotateTo, ScaleTo, ShakeScale, Stop, Pause, Resume and Hash,
// stepped by the engine stand-in's frame loop. Keys are case-insensitive; x/y/z change only the axes named.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public class iTween
{
	public enum EaseType { linear, easeInBack, easeOutBack, easeInBounce, easeOutBounce, easeInOutBounce, easeInElastic, easeOutElastic, easeInOutElastic, easeOutSine, easeInOutSine }

	public enum LoopType { none, loop, pingPong }

	private enum Kind { Move, Rotate, Scale, Shake }

	private static readonly List<iTween> tweens = new List<iTween>();
	/// <summary>
	/// iTween proper draws shake offsets from Unity's random generator. This stub uses its own
	/// generator seeded with 1 and reseeded by Clear, so shakes repeat from run to run.
	/// </summary>
	private static System.Random shaker = new System.Random(1);

	private GameObject target;
	private Kind kind;
	private Hashtable args;
	private float delay, time, elapsed;
	private bool started, paused, reverse, local;
	private Vector3 from, to;
	private Vector3[] path;
	private EaseType ease;
	private LoopType loop;

	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Add(target, Kind.Move, args);
	public static void RotateTo(GameObject target, Hashtable args) => Add(target, Kind.Rotate, args);
	public static void ScaleTo(GameObject target, Hashtable args) => Add(target, Kind.Scale, args);
	public static void ShakeScale(GameObject target, Hashtable args) => Add(target, Kind.Shake, args);
	public static void Stop(GameObject target) => tweens.RemoveAll(t => t.target == target);
	public static void Pause(GameObject target) => tweens.Where(t => t.target == target).ToList().ForEach(t => t.paused = true);
	public static void Resume(GameObject target) => tweens.Where(t => t.target == target).ToList().ForEach(t => t.paused = false);

	internal static void Clear()
	{
		tweens.Clear();
		shaker = new System.Random(1);
	}

	private static void Add(GameObject target, Kind kind, Hashtable args)
	{
		if (target == null)
			throw new NullReferenceException("iTween needs a target");
		var lower = new Hashtable();
		foreach (DictionaryEntry e in args)
			lower[((string)e.Key).ToLowerInvariant()] = e.Value;
		var tween = new iTween { target = target, kind = kind, args = lower };
		tween.delay = tween.Number("delay", 0f);
		tween.local = lower["islocal"] is bool isLocal && isLocal;
		// iTween proper defaults to easeOutExpo when no easetype is given; this stub falls back to
		// easeOutSine.
		tween.ease = lower["easetype"] is EaseType e1 ? e1 : lower["easetype"] is string s1 ? Enum.Parse<EaseType>(s1, true) : EaseType.easeOutSine;
		tween.loop = lower["looptype"] is LoopType l1 ? l1 : lower["looptype"] is string s2 ? Enum.Parse<LoopType>(s2, true) : LoopType.none;
		tweens.Add(tween);
	}

	private float Number(string key, float fallback) => args.ContainsKey(key) ? Convert.ToSingle(args[key], CultureInfo.InvariantCulture) : fallback;

	private Vector3 Axes(Vector3 current, string whole)
	{
		var v = args[whole] is Vector3 all ? all : current;
		return new Vector3(Number("x", v.x), Number("y", v.y), Number("z", v.z));
	}

	private Vector3 Value
	{
		get => kind == Kind.Move ? (local ? target.transform.localPosition : target.transform.position)
			: kind == Kind.Rotate ? target.transform.localRotation.eulerAngles : target.transform.localScale;
		set
		{
			if (kind == Kind.Move && local) target.transform.localPosition = value;
			else if (kind == Kind.Move) target.transform.position = value;
			else if (kind == Kind.Rotate) target.transform.localRotation = Quaternion.Euler(value);
			else target.transform.localScale = value;
		}
	}

	internal static void Tick(float dt)
	{
		foreach (var t in tweens.ToList())
		{
			if (!tweens.Contains(t))
				continue;
			if (t.target == null)
				tweens.Remove(t);
			else if (!t.paused && t.target.activeInHierarchy)
				t.Advance(dt);
		}
	}

	private void Advance(float dt)
	{
		if (!started)
		{
			delay -= dt;
			if (delay > 1e-6f)
				return;
			Begin();
		}
		elapsed += dt;
		if (elapsed + 1e-6f < time)
		{
			Apply(elapsed / time);
			return;
		}
		Apply(1f);
		if (loop == LoopType.none)
			tweens.Remove(this);
		else
		{
			elapsed = 0f;
			reverse = loop == LoopType.pingPong && !reverse;
		}
		if (args["oncomplete"] is string method)
		{
			var receiver = args["oncompletetarget"] as GameObject ?? target;
			if (receiver != null)
				Engine.Send(receiver, method, args["oncompleteparams"], false);
		}
	}

	// A tween that starts replaces a running one of the same kind on its object.
	private void Begin()
	{
		started = true;
		tweens.RemoveAll(t => t != this && t.started && t.target == target && t.kind == kind);
		from = Value;
		float distance;
		if (kind == Kind.Move && args["path"] is Vector3[] nodes)
		{
			// iTween proper runs a path as a Catmull-Rom curve through the nodes; this stub moves
			// in straight legs between them, starting from the current position.
			path = new[] { from }.Concat(nodes).ToArray();
			distance = 0f;
			for (int i = 1; i < path.Length; i++)
				distance += (path[i] - path[i - 1]).magnitude;
		}
		else
		{
			to = kind == Kind.Shake ? Axes(Vector3.zero, "amount") : Axes(from, kind == Kind.Move ? "position" : kind == Kind.Rotate ? "rotation" : "scale");
			distance = (kind == Kind.Shake ? to : to - from).magnitude;
		}
		time = args.ContainsKey("speed") ? distance / Number("speed", 1f) : Number("time", 1f);
	}

	private void Apply(float percent)
	{
		if (kind == Kind.Shake)
		{
			float left = 1f - percent;
			Value = percent >= 1f ? from : from + new Vector3(Jitter(to.x), Jitter(to.y), Jitter(to.z)) * left;
			return;
		}
		float eased = Ease(ease, reverse ? 1f - percent : percent);
		Value = path != null ? Along(Math.Clamp(eased, 0f, 1f)) : from + (to - from) * eased;
	}

	private static float Jitter(float amount) => amount * (float)(shaker.NextDouble() * 2.0 - 1.0);

	// The point at the given share of the path's length, node by node.
	private Vector3 Along(float share)
	{
		float total = 0f;
		for (int i = 1; i < path.Length; i++)
			total += (path[i] - path[i - 1]).magnitude;
		float left = share * total;
		for (int i = 1; i < path.Length; i++)
		{
			float leg = (path[i] - path[i - 1]).magnitude;
			if (left <= leg && leg > 0f)
				return path[i - 1] + (path[i] - path[i - 1]) * (left / leg);
			left -= leg;
		}
		return path[path.Length - 1];
	}

	private static float Ease(EaseType type, float t)
	{
		const float back = 1.70158f, period = 0.3f;
		switch (type)
		{
			case EaseType.easeInBack: return t * t * ((back + 1f) * t - back);
			case EaseType.easeOutBack: t -= 1f; return t * t * ((back + 1f) * t + back) + 1f;
			case EaseType.easeInBounce: return 1f - Bounce(1f - t);
			case EaseType.easeOutBounce: return Bounce(t);
			case EaseType.easeInOutBounce: return t < 0.5f ? (1f - Bounce(1f - 2f * t)) * 0.5f : Bounce(2f * t - 1f) * 0.5f + 0.5f;
			case EaseType.easeInElastic: return t <= 0f || t >= 1f ? t : -(float)(Math.Pow(2, 10 * (t - 1)) * Math.Sin((t - 1 - period / 4) * 2 * Math.PI / period));
			case EaseType.easeOutElastic: return t <= 0f || t >= 1f ? t : (float)(Math.Pow(2, -10 * t) * Math.Sin((t - period / 4) * 2 * Math.PI / period)) + 1f;
			case EaseType.easeInOutElastic:
				if (t <= 0f || t >= 1f) return t;
				const float p = period * 1.5f;
				t = t * 2f - 1f;
				return t < 0f
					? -0.5f * (float)(Math.Pow(2, 10 * t) * Math.Sin((t - p / 4) * 2 * Math.PI / p))
					: (float)(Math.Pow(2, -10 * t) * Math.Sin((t - p / 4) * 2 * Math.PI / p)) * 0.5f + 1f;
			case EaseType.easeOutSine: return (float)Math.Sin(t * Math.PI / 2);
			case EaseType.easeInOutSine: return -0.5f * ((float)Math.Cos(Math.PI * t) - 1f);
			default: return t;
		}
	}

	private static float Bounce(float t)
	{
		if (t < 1f / 2.75f) return 7.5625f * t * t;
		if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
		if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
		t -= 2.625f / 2.75f;
		return 7.5625f * t * t + 0.984375f;
	}
}
