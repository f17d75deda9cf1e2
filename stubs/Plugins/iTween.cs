// Stand-in for the iTween plug-in: ScaleTo and ScaleFrom move a target's scale over frames, then
// send "oncomplete" to "oncompletetarget". Keys are read without regard to case; easing is linear.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Hashtable args;
	Vector3 from, to;
	float elapsed;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable table = new Hashtable (StringComparer.OrdinalIgnoreCase);
		// An odd trailing key is dropped here, whereas iTween's Hash logs an error and returns
		// null.
		for (int i = 0; i + 1 < args.Length; i += 2)
			table [args [i]] = args [i + 1];
		return table;
	}

	public static void ScaleTo (GameObject target, Hashtable args)
	{
		Launch (target, args, target.transform.localScale, Scale (args, target.transform.localScale));
	}

	public static void ScaleFrom (GameObject target, Hashtable args)
	{
		Vector3 scale = target.transform.localScale;
		target.transform.localScale = Scale (args, scale);
		Launch (target, args, target.transform.localScale, scale);
	}

	static Vector3 Scale (Hashtable args, Vector3 scale)
	{
		return new Vector3 (Read (args, "x", scale.x), Read (args, "y", scale.y), Read (args, "z", scale.z));
	}

	static float Read (Hashtable args, string key, float defaultValue)
	{
		return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : defaultValue;
	}

	static void Launch (GameObject target, Hashtable args, Vector3 from, Vector3 to)
	{
		iTween tween = target.AddComponent<iTween> ();
		tween.args = args;
		tween.from = from;
		tween.to = to;
	}

	void Update ()
	{
		elapsed += args.ContainsKey ("ignoretimescale") && (bool)args ["ignoretimescale"] ? Time.unscaledDeltaTime : Time.deltaTime;
		float t = Math.Clamp ((elapsed - Read (args, "delay", 0f)) / Math.Max (Read (args, "time", 1f), 1e-6f), 0f, 1f);
		transform.localScale = new Vector3 (from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t, from.z + (to.z - from.z) * t);
		if (t < 1f)
			return;
		Destroy (this);
		if (args.ContainsKey ("oncomplete")) {
			GameObject target = args ["oncompletetarget"] as GameObject ?? gameObject;
			target.SendMessage ((string)args ["oncomplete"]);
		}
	}
}
