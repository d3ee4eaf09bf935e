// A small working replacement of the iTween tweening package, written for this project from the
// calls its scripts make (not the original package). It supports MoveTo (x/y/z, position or a
// path of nodes), RotateTo, RotateAdd, Pause and Resume, with linear timing driven by
// Time.deltaTime, and an "oncomplete" message sent by name when a tween ends.
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class iTween : MonoBehaviour
{
	/// <summary>Easing curves; the project only uses linear.</summary>
	public enum EaseType { linear }

	enum Kind { Move, RotateTo, RotateAdd }

	public EaseType easeType = EaseType.linear;
	public bool paused;

	Kind kind;
	float duration = 1f;
	float elapsed;
	bool done;
	string onComplete;
	GameObject onCompleteTarget;

	// Move: the points walked through (current position first) and the length of each segment.
	List<Vector3> points = new List<Vector3>();
	List<float> segments = new List<float>();
	float totalLength;

	// Rotations: the start angles (or rotation) and the change to apply over the tween.
	Vector3 startAngles;
	Vector3 deltaAngles;
	Quaternion startRotation;

	/// <summary>Builds a Hashtable from alternating key, value arguments.</summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Move); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, Kind.RotateTo); }
	public static void RotateAdd(GameObject target, Hashtable args) { Launch(target, args, Kind.RotateAdd); }

	/// <summary>Stops every tween on the object from advancing until Resume.</summary>
	public static void Pause(GameObject target) { SetPaused(target, true); }
	public static void Resume(GameObject target) { SetPaused(target, false); }

	static void SetPaused(GameObject target, bool state)
	{
		if (target == null) return;
		foreach (iTween tween in target.GetComponents<iTween>())
			tween.paused = state;
	}

	static void Launch(GameObject target, Hashtable args, Kind kind)
	{
		if (target == null) return;
		iTween tween = target.AddComponent<iTween>();
		tween.Setup(kind, args == null ? new Hashtable() : args);
	}

	static float ToFloat(object value) { return System.Convert.ToSingle(value); }

	void Setup(Kind kind, Hashtable args)
	{
		this.kind = kind;
		if (args.Contains("time")) duration = ToFloat(args["time"]);
		if (args["easetype"] is EaseType) easeType = (EaseType)args["easetype"];
		onComplete = args["oncomplete"] as string;
		onCompleteTarget = args["oncompletetarget"] as GameObject;

		if (kind == Kind.Move)
		{
			points.Add(transform.position);
			Vector3[] path = args["path"] as Vector3[];
			if (path != null)
				points.AddRange(path);
			else
				points.Add(Axes(args, args.Contains("position") ? (Vector3)args["position"] : transform.position));
			for (int i = 0; i + 1 < points.Count; i++)
			{
				segments.Add(Vector3.Distance(points[i], points[i + 1]));
				totalLength += segments[i];
			}
		}
		else if (kind == Kind.RotateTo)
		{
			startAngles = transform.eulerAngles;
			Vector3 end = Axes(args, startAngles);
			deltaAngles = new Vector3(Mathf.DeltaAngle(startAngles.x, end.x),
				Mathf.DeltaAngle(startAngles.y, end.y), Mathf.DeltaAngle(startAngles.z, end.z));
		}
		else
		{
			startRotation = transform.rotation;
			deltaAngles = Axes(args, Vector3.zero);
		}
	}

	/// <summary>The given vector with any "x", "y" or "z" from args put in its place.</summary>
	static Vector3 Axes(Hashtable args, Vector3 v)
	{
		if (args.Contains("x")) v.x = ToFloat(args["x"]);
		if (args.Contains("y")) v.y = ToFloat(args["y"]);
		if (args.Contains("z")) v.z = ToFloat(args["z"]);
		return v;
	}

	void Update()
	{
		if (paused || done) return;
		elapsed += Time.deltaTime;
		float t = duration > 0f ? Mathf.Clamp01(elapsed / duration) : 1f;
		Apply(t);
		if (t >= 1f) Finish();
	}

	void Apply(float t)
	{
		if (kind == Kind.Move)
			transform.position = PointAt(t);
		else if (kind == Kind.RotateTo)
			transform.eulerAngles = startAngles + deltaAngles * t;
		else
			transform.rotation = startRotation * Quaternion.Euler(deltaAngles * t);
	}

	/// <summary>The point a fraction t along the polyline, measured by length.</summary>
	Vector3 PointAt(float t)
	{
		if (t >= 1f || totalLength <= 0f) return points[points.Count - 1];
		float distance = t * totalLength;
		for (int i = 0; i < segments.Count; i++)
		{
			if (distance <= segments[i] && segments[i] > 0f)
				return Vector3.Lerp(points[i], points[i + 1], distance / segments[i]);
			distance -= segments[i];
		}
		return points[points.Count - 1];
	}

	void Finish()
	{
		done = true;
		if (!string.IsNullOrEmpty(onComplete))
			(onCompleteTarget != null ? onCompleteTarget : gameObject).SendMessage(onComplete);
		Destroy(this);
	}
}
