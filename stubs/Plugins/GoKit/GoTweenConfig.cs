// Working replacement for GoKit's GoTweenConfig (not GoKit): the fluent description of a tween:
// which values move to what end (absolute or relative to the start), the easing, the number of
// iterations and how they loop.
using System.Collections.Generic;
using UnityEngine;

public class GoTweenConfig
{
	internal readonly List<GoTweenProperty> properties = new List<GoTweenProperty>();
	internal GoEaseType easeType = GoEaseType.Linear;
	internal int iterations = 1;
	internal GoLoopType loopType = GoLoopType.RestartFromBeginning;

	GoTweenConfig Add(GoTweenProperty property)
	{
		properties.Add(property);
		return this;
	}

	public GoTweenConfig position(Vector3 endValue, bool isRelative = false) { return Add(new GoTransformProperty(GoTransformProperty.Kind.Position, endValue, isRelative)); }

	public GoTweenConfig localPosition(Vector3 endValue, bool isRelative = false) { return Add(new GoTransformProperty(GoTransformProperty.Kind.LocalPosition, endValue, isRelative)); }

	public GoTweenConfig scale(Vector3 endValue, bool isRelative = false) { return Add(new GoTransformProperty(GoTransformProperty.Kind.Scale, endValue, isRelative)); }

	public GoTweenConfig eulerAngles(Vector3 endValue, bool isRelative = false) { return Add(new GoTransformProperty(GoTransformProperty.Kind.EulerAngles, endValue, isRelative)); }

	public GoTweenConfig localEulerAngles(Vector3 endValue, bool isRelative = false) { return Add(new GoTransformProperty(GoTransformProperty.Kind.LocalEulerAngles, endValue, isRelative)); }

	/// <summary>Turns the world rotation through the given euler angles.</summary>
	public GoTweenConfig rotation(Vector3 endValue, bool isRelative = false) { return eulerAngles(endValue, isRelative); }

	/// <summary>Turns the local rotation through the given euler angles.</summary>
	public GoTweenConfig localRotation(Vector3 endValue, bool isRelative = false) { return localEulerAngles(endValue, isRelative); }

	public GoTweenConfig positionPath(GoSpline path, bool isRelative = false, GoLookAtType lookAtType = GoLookAtType.None, Transform lookTarget = null)
	{
		// The look-at modes are not modelled; the game never asks for one.
		return Add(new GoPathProperty(path, isRelative));
	}

	public GoTweenConfig floatProp(string propertyName, float endValue, bool isRelative = false) { return Add(new GoMemberProperty(propertyName, endValue, isRelative)); }

	public GoTweenConfig intProp(string propertyName, int endValue, bool isRelative = false) { return Add(new GoMemberProperty(propertyName, endValue, isRelative)); }

	public GoTweenConfig colorProp(string propertyName, Color endValue, bool isRelative = false) { return Add(new GoMemberProperty(propertyName, endValue, isRelative)); }

	public GoTweenConfig setEaseType(GoEaseType easeType)
	{
		this.easeType = easeType;
		return this;
	}

	/// <summary>-1 repeats for ever.</summary>
	public GoTweenConfig setIterations(int iterations)
	{
		this.iterations = iterations;
		return this;
	}

	public GoTweenConfig setLoopType(GoLoopType loopType)
	{
		this.loopType = loopType;
		return this;
	}
}

/// <summary>GoKit's GoTweenCollectionConfig: the iterations of a chain or flow.</summary>
public class GoTweenCollectionConfig
{
	internal int iterations = 1;
	internal GoLoopType loopType = GoLoopType.RestartFromBeginning;

	/// <summary>-1 repeats for ever.</summary>
	public GoTweenCollectionConfig setIterations(int iterations, GoLoopType loopType = GoLoopType.RestartFromBeginning)
	{
		this.iterations = iterations;
		this.loopType = loopType;
		return this;
	}
}
