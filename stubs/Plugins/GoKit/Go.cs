// Working replacement for GoKit's Go (not GoKit): the tween runner. The first tween handed to it
// creates a "GoKit" object that lives across scenes; each frame (Update) it advances every
// running tween by Time.deltaTime and drops finished tweens that remove themselves on complete.
using System.Collections.Generic;
using UnityEngine;

public class Go : MonoBehaviour
{
	static readonly List<AbstractGoTween> tweens = new List<AbstractGoTween>();
	static Go instance;

	public static GoTween to(object target, float duration, GoTweenConfig config)
	{
		GoTween tween = new GoTween(target, duration, config);
		addTween(tween);
		return tween;
	}

	public static void addTween(AbstractGoTween tween)
	{
		if (tween == null || tween.owner != null || tween.state == GoTweenState.Destroyed || tweens.Contains(tween)) return;
		tweens.Add(tween);
		if (instance == null)
		{
			GameObject go = new GameObject("GoKit");
			DontDestroyOnLoad(go);
			instance = go.AddComponent<Go>();
		}
	}

	public static bool removeTween(AbstractGoTween tween)
	{
		return tweens.Remove(tween);
	}

	public static void killAllTweensWithTarget(object target)
	{
		foreach (AbstractGoTween tween in tweens.ToArray())
		{
			GoTween single = tween as GoTween;
			AbstractGoTweenCollection collection = tween as AbstractGoTweenCollection;
			if (single != null && single.target == target) single.destroy();
			else if (collection != null) collection.DestroyTweensWithTarget(target);
		}
	}

	void Update()
	{
		float deltaTime = Time.deltaTime;
		foreach (AbstractGoTween tween in tweens.ToArray())
		{
			tween.update(deltaTime);
			if (tween.state == GoTweenState.Destroyed || (tween.state == GoTweenState.Complete && tween.autoRemoveOnComplete)) tweens.Remove(tween);
		}
	}

	/// <summary>Only a host that tears the world down destroys the runner; its tweens go with it.</summary>
	void OnDestroy()
	{
		if (instance != this) return;
		instance = null;
		tweens.Clear();
	}
}
