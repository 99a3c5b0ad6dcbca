// Plain stand-in for the Spine runtime's skeleton model (not Spine): SkeletonData (bones and
// animations, found by name), Skeleton (posed bones and a tint colour), Bone/BoneData and the
// ExposedList the timelines read. The skeleton art is absent, so the data has no bones and
// SkeletonData.Blank adds an animation the game names as a one-second animation with no
// timelines. Slot, Event and AtlasPage are named by the tree only.
using System;
using UnityEngine;

namespace Spine
{
	/// <summary>A list whose backing array the runtime reads directly.</summary>
	public class ExposedList<T>
	{
		public T[] Items = new T[4];
		public int Count;

		public void Add(T item)
		{
			if (Count == Items.Length) Array.Resize(ref Items, Count * 2);
			Items[Count++] = item;
		}
	}

	public class BoneData
	{
		internal string name;
		internal float x, y, rotation, scaleX = 1f, scaleY = 1f;

		public BoneData(string name) { this.name = name; }
	}

	public class Bone
	{
		internal BoneData data;
		internal float x, y, rotation, scaleX, scaleY;

		public Bone(BoneData data)
		{
			this.data = data;
			SetToSetupPose();
		}

		public void SetToSetupPose()
		{
			x = data.x;
			y = data.y;
			rotation = data.rotation;
			scaleX = data.scaleX;
			scaleY = data.scaleY;
		}
	}

	public class SkeletonData
	{
		internal ExposedList<BoneData> bones = new ExposedList<BoneData>();
		internal ExposedList<Animation> animations = new ExposedList<Animation>();

		/// <summary>The animation of that name, or null.</summary>
		public Animation FindAnimation(string animationName)
		{
			for (int i = 0; i < animations.Count; i++)
				if (animations.Items[i].name == animationName) return animations.Items[i];
			return null;
		}

		/// <summary>The named animation, added as a one-second blank one when the art lacks it.</summary>
		internal Animation Blank(string animationName)
		{
			Animation animation = FindAnimation(animationName);
			if (animation != null) return animation;
			animation = new Animation(animationName, new ExposedList<Timeline>(), 1f);
			animations.Add(animation);
			return animation;
		}
	}

	public class Skeleton
	{
		internal SkeletonData data;
		internal ExposedList<Bone> bones = new ExposedList<Bone>();
		internal float r = 1f, g = 1f, b = 1f, a = 1f;

		public Skeleton(SkeletonData data)
		{
			this.data = data;
			for (int i = 0; i < data.bones.Count; i++) bones.Add(new Bone(data.bones.Items[i]));
		}

		public void SetToSetupPose()
		{
			for (int i = 0; i < bones.Count; i++) bones.Items[i].SetToSetupPose();
		}
	}

	public class Slot { }

	public class Event { }

	public class AtlasPage { }
}

/// <summary>spine-unity's SkeletonExtensions, in the global namespace as the tree uses it.</summary>
public static class SkeletonExtensions
{
	public static void SetColor(this Spine.Skeleton skeleton, Color color)
	{
		skeleton.r = color.r;
		skeleton.g = color.g;
		skeleton.b = color.b;
		skeleton.a = color.a;
	}
}
