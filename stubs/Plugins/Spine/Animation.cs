// Plain stand-in for the Spine runtime's Animation and the timelines the tree's Rotate/Scale
// timelines build on (not Spine): an animation is a named list of timelines with a duration;
// CurveTimeline eases between keys (always linearly: curves come with the absent art),
// TranslateTimeline moves a bone between (time, x, y) keys.
namespace Spine
{
	public class Animation
	{
		internal string name;
		internal ExposedList<Timeline> timelines;
		internal float duration;

		public Animation(string name, ExposedList<Timeline> timelines, float duration)
		{
			this.name = name;
			this.timelines = timelines;
			this.duration = duration;
		}

		public string Name { get { return name; } }

		public float Duration { get { return duration; } set { duration = value; } }

		public void Apply(Skeleton skeleton, float lastTime, float time, bool loop, ExposedList<Event> events)
		{
			if (loop && duration != 0)
			{
				time %= duration;
				if (lastTime > 0) lastTime %= duration;
			}
			for (int i = 0; i < timelines.Count; i++)
				timelines.Items[i].Apply(skeleton, lastTime, time, events, 1f);
		}

		/// <summary>Index of the first key (every `step` values) after target; values are key times.</summary>
		internal static int binarySearch(float[] values, float target, int step)
		{
			int low = 0;
			int high = values.Length / step - 2;
			if (high == 0) return step;
			int current = (int)((uint)high >> 1);
			while (true)
			{
				if (values[(current + 1) * step] <= target) low = current + 1;
				else high = current;
				if (low == high) return (low + 1) * step;
				current = (int)((uint)(low + high) >> 1);
			}
		}
	}

	public abstract class CurveTimeline : Timeline
	{
		public CurveTimeline(int frameCount) { }

		public abstract void Apply(Skeleton skeleton, float lastTime, float time, ExposedList<Event> firedEvents, float alpha);

		/// <summary>
		/// Eases the progress between two keys. Curves come from skeleton art, which is absent
		/// here, so every key is linear.
		/// </summary>
		public float GetCurvePercent(int frameIndex, float percent) { return percent; }
	}

	public class TranslateTimeline : CurveTimeline
	{
		protected const int PREV_FRAME_TIME = -3;
		protected const int FRAME_X = 1;
		protected const int FRAME_Y = 2;

		internal int boneIndex;
		/// <summary>time, x, y for each key.</summary>
		internal float[] frames;

		public TranslateTimeline(int frameCount) : base(frameCount)
		{
			frames = new float[frameCount * 3];
		}

		public override void Apply(Skeleton skeleton, float lastTime, float time, ExposedList<Event> firedEvents, float alpha)
		{
			float[] frames = this.frames;
			if (time < frames[0]) return; // Before the first key.

			Bone bone = skeleton.bones.Items[boneIndex];
			if (time >= frames[frames.Length - 3])
			{ // After the last key.
				bone.x += (bone.data.x + frames[frames.Length - 2] - bone.x) * alpha;
				bone.y += (bone.data.y + frames[frames.Length - 1] - bone.y) * alpha;
				return;
			}

			int frame = Animation.binarySearch(frames, time, 3);
			float prevX = frames[frame - 2];
			float prevY = frames[frame - 1];
			float frameTime = frames[frame];
			float percent = 1 - (time - frameTime) / (frames[frame + PREV_FRAME_TIME] - frameTime);
			percent = GetCurvePercent(frame / 3 - 1, percent < 0 ? 0 : (percent > 1 ? 1 : percent));

			bone.x += (bone.data.x + prevX + (frames[frame + FRAME_X] - prevX) * percent - bone.x) * alpha;
			bone.y += (bone.data.y + prevY + (frames[frame + FRAME_Y] - prevY) * percent - bone.y) * alpha;
		}
	}
}
