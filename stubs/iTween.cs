// Stand-in for iTween and its iTweenPath, which can't be had here: a working replacement written
// from the game's calls. Each tween is a behaviour on its object that moves, turns or scales it a
// frame at a time, so a scene change drops it with the object.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutBack, easeOutBounce, easeInBack, easeInBounce }
	public enum LoopType { none, loop, pingPong }

	private string kind;
	private bool islocal;
	private Vector3 from;
	private Vector3 to;
	private Vector3[] path;
	private long frames;
	private long ticks;
	private long born;
	private bool paused;
	private EaseType easetype;
	private LoopType looptype;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, "move", args);
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		Launch(target, "rotate", args);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, "scale", args);
	}

	/// <summary>
	/// Stops every tween of the object where it stands.
	/// </summary>
	public static void Pause(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>())
			tween.paused = true;
	}

	public static void Resume(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>())
			tween.paused = false;
	}

	/// <summary>
	/// A new tween replaces the object's running tween of the same kind; an axis that the call
	/// leaves out keeps its value.
	/// </summary>
	private static void Launch(GameObject target, string kind, Hashtable args)
	{
		foreach (iTween old in target.GetComponents<iTween>())
			if (old.kind == kind)
				Engine.Remove(old);
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.islocal = args["islocal"] is bool local && local;
		tween.from = tween.Value();
		tween.to = new Vector3(Number(args, "x", tween.from.x), Number(args, "y", tween.from.y), Number(args, "z", tween.from.z));
		if (args["path"] is Vector3[] nodes)
		{
			tween.path = new Vector3[nodes.Length + 1];
			tween.path[0] = tween.from;
			nodes.CopyTo(tween.path, 1);
			tween.to = nodes[nodes.Length - 1];
		}
		tween.frames = Engine.Frames(Number(args, "time", 1f));
		tween.easetype = args["easetype"] is EaseType ease ? ease : EaseType.linear;
		tween.looptype = args["looptype"] is LoopType loop ? loop : LoopType.none;
		tween.born = Engine.frame;
	}

	private static float Number(Hashtable args, string key, float keep)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : keep;
	}

	private Vector3 Value()
	{
		if (kind == "rotate")
			return transform.eulerAngles;
		if (kind == "scale")
			return transform.localScale;
		return islocal ? transform.localPosition : transform.position;
	}

	private void Apply(Vector3 value)
	{
		if (kind == "rotate")
			transform.eulerAngles = value;
		else if (kind == "scale")
			transform.localScale = value;
		else if (islocal)
			transform.localPosition = value;
		else
			transform.position = value;
	}

	/// <summary>
	/// A tween that ends leaves its value exactly at the target; a looping one never ends.
	/// </summary>
	void Update()
	{
		if (paused || Engine.frame == born)
			return;
		ticks++;
		if (looptype == LoopType.none && ticks >= frames)
		{
			Apply(to);
			Engine.Remove(this);
			return;
		}
		long t = looptype == LoopType.pingPong ? ticks % (2 * frames) : ticks % frames;
		if (t > frames)
			t = 2 * frames - t;
		Apply(At(Ease((float)t / frames)));
	}

	private Vector3 At(float p)
	{
		if (path == null)
			return from + (to - from) * p;
		float length = 0f;
		for (int i = 1; i < path.Length; i++)
			length += Distance(path[i - 1], path[i]);
		float along = length * p;
		for (int i = 1; i < path.Length; i++)
		{
			float piece = Distance(path[i - 1], path[i]);
			if (along <= piece && piece > 0f)
				return path[i - 1] + (path[i] - path[i - 1]) * (along / piece);
			along -= piece;
		}
		return path[path.Length - 1];
	}

	private static float Distance(Vector3 a, Vector3 b)
	{
		Vector3 d = b - a;
		return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
	}

	private float Ease(float p)
	{
		const float back = 1.70158f;
		switch (easetype)
		{
		case EaseType.easeInBack:
			return p * p * ((back + 1f) * p - back);
		case EaseType.easeOutBack:
			p -= 1f;
			return p * p * ((back + 1f) * p + back) + 1f;
		case EaseType.easeOutBounce:
			return Bounce(p);
		case EaseType.easeInBounce:
			return 1f - Bounce(1f - p);
		default:
			return p;
		}
	}

	private static float Bounce(float p)
	{
		if (p < 1f / 2.75f)
			return 7.5625f * p * p;
		if (p < 2f / 2.75f)
		{
			p -= 1.5f / 2.75f;
			return 7.5625f * p * p + 0.75f;
		}
		if (p < 2.5f / 2.75f)
		{
			p -= 2.25f / 2.75f;
			return 7.5625f * p * p + 0.9375f;
		}
		p -= 2.625f / 2.75f;
		return 7.5625f * p * p + 0.984375f;
	}
}

/// <summary>
/// A named path of nodes in the scene, for MoveTo's "path".
/// </summary>
public class iTweenPath : MonoBehaviour
{
	public string pathName;
	public List<Vector3> nodes = new List<Vector3>();

	public static Vector3[] GetPath(string requestedName)
	{
		foreach (GameObject obj in Engine.objects)
			foreach (iTweenPath p in obj.GetComponents<iTweenPath>())
				if (p.pathName == requestedName)
					return p.nodes.ToArray();
		return null;
	}
}
