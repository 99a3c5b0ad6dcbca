// Working replacement for GoKit's AbstractGoTween (not GoKit): the timing shared by tweens,
// chains and flows. A tween runs `iterations` times `duration` seconds (-1: for ever), the odd
// iterations backwards when ping-ponging. Go drives it each frame while it is Running; it raises
// its begin handler when a run starts, its update handler each step and its complete handler
// when the last iteration ends. play/restart hand it to Go, so a tween built with `new` runs once
// played, like one made by Go.to. A single tween starts Running and leaves Go when complete; a
// chain or flow starts Paused and stays (autoRemoveOnComplete false) so it can be restarted.
using System;
using UnityEngine;

public abstract class AbstractGoTween
{
	public GoTweenState state { get; internal set; }
	public float duration { get; protected set; }
	public int iterations { get; protected set; }
	public GoLoopType loopType { get; protected set; }
	public bool autoRemoveOnComplete { get; set; }
	public float totalElapsedTime { get; protected set; }

	/// <summary>The chain or flow that drives this tween; null when Go drives it.</summary>
	internal AbstractGoTweenCollection owner;

	Action<AbstractGoTween> onBegin, onUpdate, onComplete;
	internal bool didBegin;
	int lastIteration;

	protected AbstractGoTween()
	{
		iterations = 1;
		autoRemoveOnComplete = true;
	}

	public float totalDuration { get { return iterations < 0 ? float.PositiveInfinity : duration * iterations; } }

	public void setOnBeginHandler(Action<AbstractGoTween> onBegin) { this.onBegin = onBegin; }

	public void setOnUpdateHandler(Action<AbstractGoTween> onUpdate) { this.onUpdate = onUpdate; }

	public void setOnCompleteHandler(Action<AbstractGoTween> onComplete) { this.onComplete = onComplete; }

	public void play()
	{
		if (state == GoTweenState.Destroyed) return;
		state = GoTweenState.Running;
		if (owner == null) Go.addTween(this);
	}

	public void pause()
	{
		if (state == GoTweenState.Running) state = GoTweenState.Paused;
	}

	/// <summary>Back to the start, paused. Values are put back only if the tween has run before.</summary>
	public void rewind(bool skipDelay = true)
	{
		if (state == GoTweenState.Destroyed) return;
		state = GoTweenState.Paused;
		ResetRun();
	}

	internal void ResetRun()
	{
		didBegin = false;
		totalElapsedTime = 0f;
		lastIteration = 0;
		Rewound();
	}

	public void restart(bool skipDelay = true)
	{
		rewind(skipDelay);
		play();
	}

	public virtual void destroy()
	{
		state = GoTweenState.Destroyed;
		Go.removeTween(this);
	}

	internal void update(float deltaTime)
	{
		if (state == GoTweenState.Running) goTo(totalElapsedTime + deltaTime);
	}

	/// <summary>Sets the time since the start of the run and applies it.</summary>
	internal void goTo(float time)
	{
		if (state == GoTweenState.Destroyed) return;
		if (!didBegin)
		{
			didBegin = true;
			if (onBegin != null) onBegin(this);
			if (state == GoTweenState.Destroyed) return;
		}
		totalElapsedTime = Mathf.Clamp(time, 0f, totalDuration);
		bool done = totalElapsedTime >= totalDuration;
		float local;
		if (duration <= 0f) local = 0f;
		else if (done) local = duration;
		else local = totalElapsedTime % duration;
		int iteration = duration <= 0f ? 0 : (done ? iterations - 1 : (int)(totalElapsedTime / duration));
		if (iteration != lastIteration)
		{
			lastIteration = iteration;
			if (loopType == GoLoopType.RestartFromBeginning) IterationStarted();
		}
		if (loopType == GoLoopType.PingPong && iteration % 2 == 1) local = duration - local;
		bool wasComplete = state == GoTweenState.Complete;
		Apply(local);
		if (state == GoTweenState.Destroyed) return;
		if (onUpdate != null) onUpdate(this);
		// Complete is raised once per run, however often a chain or flow sets a finished child.
		if (!done || wasComplete || state == GoTweenState.Destroyed) return;
		state = GoTweenState.Complete;
		if (onComplete != null) onComplete(this);
	}

	/// <summary>A new iteration of a restarting loop begins.</summary>
	internal virtual void IterationStarted() { }

	/// <summary>Shows the tween at the given time within one iteration.</summary>
	internal abstract void Apply(float time);

	/// <summary>Puts values back to the start of the run.</summary>
	internal abstract void Rewound();
}
