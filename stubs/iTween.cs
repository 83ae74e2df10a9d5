// Stand-in for iTween: a small working tween on the engine stand-in's frames. Each tween is a
// component on its object, so it ends with it. Every easetype moves linearly.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInOutBounce }

	bool move, begun;
	float time, start;
	Vector3 from, to;

	/// <summary>The tweens still running on the loaded objects.</summary>
	public static int Count() { return Engine.objects.Sum(o => o.components.OfType<iTween>().Count()); }

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	/// <summary>Waits "delay", then moves the local x to "x" over "time", ending exactly on it.</summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		iTween tween = Begin(target, args);
		tween.move = true;
		tween.to.x = Convert.ToSingle(args["x"]);
	}

	/// <summary>Sets the scale to "x" and "y" at once, then brings it back over "time" after "delay".</summary>
	public static void ScaleFrom(GameObject target, Hashtable args)
	{
		iTween tween = Begin(target, args);
		tween.to = target.transform.localScale;
		target.transform.localScale = new Vector3(Convert.ToSingle(args["x"]), Convert.ToSingle(args["y"]), tween.to.z);
	}

	static iTween Begin(GameObject target, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.time = Convert.ToSingle(args["time"] ?? 1f);
		tween.start = Engine.time + Convert.ToSingle(args["delay"] ?? 0f);
		return tween;
	}

	void Update()
	{
		if (Engine.time < start) return;
		Transform t = gameObject.transform;
		if (!begun)
		{
			begun = true;
			from = move ? t.localPosition : t.localScale;
			if (move) to = new Vector3(to.x, from.y, from.z);
		}
		float done = time > 0 ? Math.Min(1f, (Engine.time - start) / time) : 1f;
		Vector3 now = done >= 1f ? to : new Vector3(from.x + (to.x - from.x) * done, from.y + (to.y - from.y) * done, from.z + (to.z - from.z) * done);
		if (move) t.localPosition = now; else t.localScale = now;
		if (done >= 1f) gameObject.components.Remove(this);
	}
}
