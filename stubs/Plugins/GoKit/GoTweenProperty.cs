// Working replacement for GoKit's tween properties (not GoKit): each reads its start value from
// the target the first time its tween runs, then sets the value part-way to the end for a given
// eased progress (0 at the start, 1 at the end, beyond either for overshooting curves).
using System;
using System.Reflection;
using UnityEngine;

internal abstract class GoTweenProperty
{
	protected bool isRelative;
	bool initialised;

	internal GoTweenProperty Copy() { return (GoTweenProperty)MemberwiseClone(); }

	internal void Apply(object target, float progress)
	{
		if (!initialised)
		{
			initialised = true;
			Init(target);
		}
		Set(target, progress);
	}

	protected abstract void Init(object target);

	protected abstract void Set(object target, float progress);

	protected static Transform TransformOf(object target)
	{
		Transform t = target as Transform;
		if (t != null) return t;
		Component c = target as Component;
		if (c != null) return c.transform;
		GameObject go = target as GameObject;
		return go != null ? go.transform : null;
	}
}

/// <summary>A position, scale or euler-angle vector of the target's Transform.</summary>
internal sealed class GoTransformProperty : GoTweenProperty
{
	internal enum Kind { Position, LocalPosition, Scale, EulerAngles, LocalEulerAngles }

	readonly Kind kind;
	readonly Vector3 endValue;
	Vector3 start, change;

	internal GoTransformProperty(Kind kind, Vector3 endValue, bool isRelative)
	{
		this.kind = kind;
		this.endValue = endValue;
		this.isRelative = isRelative;
	}

	protected override void Init(object target)
	{
		Transform t = TransformOf(target);
		switch (kind)
		{
			case Kind.Position: start = t.position; break;
			case Kind.LocalPosition: start = t.localPosition; break;
			case Kind.Scale: start = t.localScale; break;
			case Kind.EulerAngles: start = t.eulerAngles; break;
			default: start = t.localEulerAngles; break;
		}
		change = isRelative ? endValue : endValue - start;
	}

	protected override void Set(object target, float progress)
	{
		Transform t = TransformOf(target);
		Vector3 value = start + change * progress;
		switch (kind)
		{
			case Kind.Position: t.position = value; break;
			case Kind.LocalPosition: t.localPosition = value; break;
			case Kind.Scale: t.localScale = value; break;
			case Kind.EulerAngles: t.eulerAngles = value; break;
			default: t.localEulerAngles = value; break;
		}
	}
}

/// <summary>A float, int or Color property or field of the target, found by name.</summary>
internal sealed class GoMemberProperty : GoTweenProperty
{
	readonly string name;
	readonly object endValue;
	object start;
	PropertyInfo property;
	FieldInfo field;

	internal GoMemberProperty(string name, object endValue, bool isRelative)
	{
		this.name = name;
		this.endValue = endValue;
		this.isRelative = isRelative;
	}

	protected override void Init(object target)
	{
		const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		for (Type type = target.GetType(); type != null && property == null && field == null; type = type.BaseType)
		{
			property = type.GetProperty(name, flags | BindingFlags.DeclaredOnly);
			if (property == null) field = type.GetField(name, flags | BindingFlags.DeclaredOnly);
		}
		if (property == null && field == null)
			throw new ArgumentException("GoTween: " + target.GetType().Name + " has no property or field " + name);
		start = property != null ? property.GetValue(target, null) : field.GetValue(target);
	}

	protected override void Set(object target, float progress)
	{
		object value;
		if (endValue is Color)
		{
			Color from = (Color)start, end = (Color)endValue;
			Color change = isRelative ? end : end - from;
			value = from + change * progress;
		}
		else
		{
			float from = Convert.ToSingle(start), end = Convert.ToSingle(endValue);
			float v = from + (isRelative ? end : end - from) * progress;
			Type type = property != null ? property.PropertyType : field.FieldType;
			value = type == typeof(int) ? (object)Mathf.RoundToInt(v) : v;
		}
		if (property != null) property.SetValue(target, value, null);
		else field.SetValue(target, value);
	}
}

/// <summary>The world position of the target's Transform moving along a spline.</summary>
internal sealed class GoPathProperty : GoTweenProperty
{
	readonly GoSpline path;
	Vector3 offset;

	internal GoPathProperty(GoSpline path, bool isRelative)
	{
		this.path = path;
		this.isRelative = isRelative;
	}

	protected override void Init(object target)
	{
		offset = isRelative ? TransformOf(target).position : Vector3.zero;
	}

	protected override void Set(object target, float progress)
	{
		TransformOf(target).position = offset + path.getPointOnPath(progress);
	}
}
