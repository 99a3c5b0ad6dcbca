// Working replacement for GoKit's GoTween (not GoKit): moves values of one target (Transform
// vectors, or float/int/Color members by name) from where they are when it first runs to the
// configured ends, over `duration` seconds along the chosen easing curve. A target that Unity
// has destroyed ends the tween.
using System;
using System.Collections.Generic;
using GoEasing;

public class GoTween : AbstractGoTween
{
	public object target { get; private set; }
	readonly GoEaseType easeType;

	readonly List<GoTweenProperty> properties = new List<GoTweenProperty>();
	bool started;

	public GoTween(object target, float duration, GoTweenConfig config, Action<AbstractGoTween> onComplete = null)
	{
		this.target = target;
		this.duration = duration;
		easeType = config.easeType;
		iterations = config.iterations;
		loopType = config.loopType;
		foreach (GoTweenProperty p in config.properties) properties.Add(p.Copy());
		if (onComplete != null) setOnCompleteHandler(onComplete);
	}

	bool TargetGone
	{
		get { UnityEngine.Object o = target as UnityEngine.Object; return target == null || (!ReferenceEquals(o, null) && o == null); }
	}

	internal override void Apply(float time)
	{
		if (TargetGone)
		{
			destroy();
			return;
		}
		started = true;
		float progress = GoEase.Ease(easeType, duration > 0f ? time / duration : 1f);
		try
		{
			foreach (GoTweenProperty p in properties) p.Apply(target, progress);
		}
		catch (ArgumentException e)
		{
			// A member name the target lacks ends the tween instead of failing every frame.
			UnityEngine.Debug.LogError(e.Message);
			destroy();
		}
	}

	internal override void Rewound()
	{
		if (started) Apply(0f);
	}
}
