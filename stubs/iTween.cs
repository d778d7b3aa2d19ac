// Stand-in for iTween, the tweening plug-in: MoveTo, RotateTo, RotateBy and ScaleTo as the game's
// scripts call them. Each tween is a component on the tweened object that the stand-in engine's
// frames run: after "delay" seconds, from where the object then is to the target over "time"
// seconds, or at "speed" units a second where the call gives speed.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutBounce }
	public enum LoopType { none, loop, pingPong }

	string method;
	Hashtable args;
	float delay, time, elapsed;
	bool running;
	Vector3 from, to;

	/// <summary>
	/// Keys match whatever their case.
	/// </summary>
	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, nameof(MoveTo), args);
	public static void RotateTo(GameObject target, Hashtable args) => Launch(target, nameof(RotateTo), args);
	public static void RotateBy(GameObject target, Hashtable args) => Launch(target, nameof(RotateBy), args);
	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, nameof(ScaleTo), args);

	static void Launch(GameObject target, string method, Hashtable args)
	{
		var tween = (iTween)target.AddComponent(typeof(iTween));
		tween.method = method;
		tween.args = args;
		tween.delay = tween.Number("delay", 0);
	}

	float Number(string key, float otherwise) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

	Vector3 Value
	{
		get => method == nameof(MoveTo) ? transform.position : method == nameof(ScaleTo) ? transform.localScale : transform.eulerAngles;
		set
		{
			if (method == nameof(MoveTo))
				transform.position = value;
			else if (method == nameof(ScaleTo))
				transform.localScale = value;
			else
				transform.eulerAngles = value;
		}
	}

	void Update()
	{
		if (!running && ((delay -= Time.deltaTime) > 0 || !Begin()))
			return;
		elapsed += Time.deltaTime;
		float t = time > 0 ? elapsed / time : 1;
		var loop = args["looptype"] as LoopType? ?? LoopType.none;
		if (loop == LoopType.loop)
			t %= 1;
		else if (loop == LoopType.pingPong)
			t = 1 - Math.Abs(t % 2 - 1);
		else
			t = Math.Min(t, 1);
		Value = from + (to - from) * Ease(t);
		if (loop == LoopType.none && t >= 1)
		{
			Destroy(this);
			if (args["oncomplete"] is string message)
				(args["oncompletetarget"] as GameObject ?? gameObject).SendMessage(message, null, SendMessageOptions.DontRequireReceiver);
		}
	}

	/// <summary>
	/// Once its delay is over, a tween stops the running tween of the same method on its object, or is
	/// dropped where its arguments equal that one's.
	/// </summary>
	bool Begin()
	{
		foreach (var other in gameObject.components.OfType<iTween>().Where(each => each != this && each.running && each.method == method).ToArray())
		{
			if (other.args.Count == args.Count && args.Keys.Cast<object>().All(key => Equals(args[key], other.args[key])))
			{
				Destroy(this);
				return false;
			}
			Destroy(other);
		}
		running = true;
		from = Value;
		switch (method)
		{
		case nameof(MoveTo):
			to = new Vector3(Number("x", from.x), Number("y", from.y), Number("z", from.z));
			break;
		case nameof(RotateBy):
			to = from + new Vector3(Number("x", 0), Number("y", 0), Number("z", 0));
			break;
		case nameof(RotateTo):
			to = (Vector3)args["rotation"];
			break;
		default:
			to = (Vector3)args["scale"];
			break;
		}
		time = args.ContainsKey("speed") ? (to - from).magnitude / Number("speed", 1) : Number("time", 1);
		return true;
	}

	float Ease(float t)
	{
		if (args["easetype"] as EaseType? != EaseType.easeOutBounce)
			return t;
		if (t < 1 / 2.75f)
			return 7.5625f * t * t;
		if (t < 2 / 2.75f)
			return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
		if (t < 2.5f / 2.75f)
			return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
		return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
	}
}
