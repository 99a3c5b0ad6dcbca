// Plain stand-in for spine-unity's SkeletonRenderer and SkeletonAnimation (not Spine), in the
// global namespace as the tree uses them: Initialize builds the skeleton (from absent art, so
// blank) and its AnimationState; each frame an enabled SkeletonAnimation advances the state by
// Time.deltaTime * timeScale, poses the skeleton and raises its update events. Nothing is drawn.
// SpineAnimation is the inspector attribute the tree puts on animation-name fields.
using System;
using UnityEngine;

public class SkeletonRenderer : MonoBehaviour
{
	[NonSerialized] public Spine.Skeleton skeleton;

	/// <summary>As in spine-unity, initializes first (a copy of an inactive template has not woken yet).</summary>
	public Spine.Skeleton Skeleton { get { Initialize(false); return skeleton; } }

	public bool valid { get { return skeleton != null; } }

	public virtual void Awake() { Initialize(false); }

	public virtual void Initialize(bool overwrite)
	{
		if (valid && !overwrite) return;
		skeleton = new Spine.Skeleton(new Spine.SkeletonData());
	}

	/// <summary>Builds the mesh in spine-unity; nothing is drawn here.</summary>
	public virtual void LateUpdate() { }
}

public class SkeletonAnimation : SkeletonRenderer, ISkeletonAnimation
{
	public float timeScale = 1;
	[NonSerialized] public Spine.AnimationState state;

	public event UpdateBonesDelegate UpdateLocal;
	public event UpdateBonesDelegate UpdateWorld;
	public event UpdateBonesDelegate UpdateComplete;

	public override void Initialize(bool overwrite)
	{
		if (valid && !overwrite) return;
		base.Initialize(overwrite);
		state = new Spine.AnimationState(new Spine.AnimationStateData(skeleton.data));
	}

	public virtual void Update()
	{
		if (!valid) return;
		state.Update(Time.deltaTime * timeScale);
		state.Apply(skeleton);
		if (UpdateLocal != null) UpdateLocal(this);
		if (UpdateWorld != null) UpdateWorld(this);
		if (UpdateComplete != null) UpdateComplete(this);
	}
}

[AttributeUsage(AttributeTargets.Field)]
public class SpineAnimation : Attribute
{
	public SpineAnimation(string startsWith = "", string dataField = "") { }
}
