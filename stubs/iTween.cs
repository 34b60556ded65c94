// A small replacement for the iTween tweening library (not the library), written from its callers:
// ScaleTo, MoveTo and FadeTo ease the object's scale, position or renderer alpha to the values in
// the Hashtable ("x", "y", "alpha") over "time" seconds, with "easetype" (default linear).
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutBack }

	string kind;
	Vector3 from, to;
	float time, elapsed;
	EaseType ease;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for(int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, "scale", target.transform.localScale); }

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, "position", target.transform.position); }

	public static void FadeTo(GameObject target, Hashtable args)
	{
		float alpha = target.renderer.material.color.a;
		Launch(target, args, "alpha", new Vector3(alpha, alpha, alpha));
	}

	static void Launch(GameObject target, Hashtable args, string kind, Vector3 from)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.from = from;
		tween.to = new Vector3(Value(args, kind == "alpha" ? "alpha" : "x", from.x), Value(args, "y", from.y), from.z);
		tween.time = Value(args, "time", 1);
		tween.ease = args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.linear;
	}

	static float Value(Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float t = Mathf.Clamp01(elapsed / time);
		if(ease == EaseType.easeOutBack)
		{
			// Overshoots a little past the end, then settles on it.
			const float s = 1.70158f;
			t = 1 + (s + 1) * (float)Math.Pow(t - 1, 3) + s * (float)Math.Pow(t - 1, 2);
		}
		Vector3 now = from + (to - from) * t;
		if(kind == "scale")
			transform.localScale = now;
		else if(kind == "position")
			transform.position = now;
		else
		{
			Material material = gameObject.renderer.material;
			material.color = new Color(material.color.r, material.color.g, material.color.b, now.x);
		}
		if(elapsed >= time)
			enabled = false;
	}
}
