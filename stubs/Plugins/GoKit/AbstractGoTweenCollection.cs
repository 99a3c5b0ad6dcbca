// Working replacement for GoKit's tween collections (not GoKit): AbstractGoTweenCollection runs
// child tweens on one timeline; GoTweenFlow starts each child at the time it was inserted at,
// GoTweenChain runs them one after another (with optional pauses). A child starts (and reads its
// start values) only when the collection reaches it; each restarting iteration runs the children
// afresh.
using System.Collections.Generic;

public abstract class AbstractGoTweenCollection : AbstractGoTween
{
	struct Item
	{
		public float start;
		public AbstractGoTween tween;
	}

	readonly List<Item> items = new List<Item>();

	/// <summary>A collection starts paused and stays with Go when complete, so it can be replayed.</summary>
	protected AbstractGoTweenCollection(GoTweenCollectionConfig config)
	{
		state = GoTweenState.Paused;
		autoRemoveOnComplete = false;
		if (config == null) return;
		iterations = config.iterations;
		loopType = config.loopType;
	}

	protected void Add(float start, AbstractGoTween tween)
	{
		if (tween != null)
		{
			// A child is driven by this collection only, not by Go.
			Go.removeTween(tween);
			tween.owner = this;
			tween.ResetRun();
			items.Add(new Item { start = start, tween = tween });
		}
		foreach (Item item in items)
			if (item.tween.iterations >= 0 && item.start + item.tween.totalDuration > duration)
				duration = item.start + item.tween.totalDuration;
		if (start > duration) duration = start;
	}

	internal override void Apply(float time)
	{
		foreach (Item item in items.ToArray())
		{
			if (item.tween.state == GoTweenState.Destroyed) continue;
			if (time >= item.start) item.tween.goTo(time - item.start);
			else if (item.tween.didBegin) item.tween.goTo(0f);
			if (state == GoTweenState.Destroyed) return;
		}
	}

	internal override void Rewound()
	{
		for (int i = items.Count - 1; i >= 0; i--)
		{
			AbstractGoTween tween = items[i].tween;
			if (tween.state == GoTweenState.Destroyed) continue;
			tween.state = GoTweenState.Running;
			tween.ResetRun();
		}
	}

	internal override void IterationStarted() { Rewound(); }

	public override void destroy()
	{
		base.destroy();
		foreach (Item item in items) item.tween.destroy();
	}

	internal void DestroyTweensWithTarget(object target)
	{
		foreach (Item item in items)
		{
			GoTween tween = item.tween as GoTween;
			AbstractGoTweenCollection collection = item.tween as AbstractGoTweenCollection;
			if (tween != null && tween.target == target) tween.destroy();
			else if (collection != null) collection.DestroyTweensWithTarget(target);
		}
	}
}

public class GoTweenFlow : AbstractGoTweenCollection
{
	public GoTweenFlow() : this(null) { }

	public GoTweenFlow(GoTweenCollectionConfig config) : base(config) { }

	public GoTweenFlow insert(float startTime, AbstractGoTween tween)
	{
		Add(startTime, tween);
		return this;
	}
}

public class GoTweenChain : AbstractGoTweenCollection
{
	public GoTweenChain() : this(null) { }

	public GoTweenChain(GoTweenCollectionConfig config) : base(config) { }

	public GoTweenChain append(AbstractGoTween tween)
	{
		Add(duration, tween);
		return this;
	}

	public GoTweenChain appendDelay(float delay)
	{
		Add(duration + delay, null);
		return this;
	}
}
