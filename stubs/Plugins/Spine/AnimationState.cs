// Plain stand-in for the Spine runtime's AnimationState (not Spine): keeps the animation playing
// on each track, advances it in time (Update), poses the skeleton and raises Complete at the end
// of each loop or of a one-shot animation (Apply), and raises Start when an animation is set. A
// one-shot animation leaves its track the update after it completed, as in Spine.
namespace Spine
{
	public class AnimationStateData
	{
		internal SkeletonData skeletonData;

		public AnimationStateData(SkeletonData skeletonData) { this.skeletonData = skeletonData; }
	}

	public class TrackEntry
	{
		internal Animation animation;
		internal bool loop;
		internal float time, lastTime = -1, endTime, timeScale = 1;

		public Animation Animation { get { return animation; } }
		public bool Loop { get { return loop; } set { loop = value; } }
		public float Time { get { return time; } set { time = value; } }
		public float EndTime { get { return endTime; } set { endTime = value; } }
		public float TimeScale { get { return timeScale; } set { timeScale = value; } }
	}

	public class AnimationState
	{
		public delegate void StartEndDelegate(AnimationState state, int trackIndex);
		public delegate void CompleteDelegate(AnimationState state, int trackIndex, int loopCount);

		public event StartEndDelegate Start;
		public event CompleteDelegate Complete;

		readonly AnimationStateData data;
		readonly ExposedList<TrackEntry> tracks = new ExposedList<TrackEntry>();

		public AnimationState(AnimationStateData data) { this.data = data; }

		public AnimationStateData Data { get { return data; } }

		public void Update(float delta)
		{
			for (int i = 0; i < tracks.Count; i++)
			{
				TrackEntry current = tracks.Items[i];
				if (current == null) continue;
				current.time += delta * current.timeScale;
				if (!current.loop && current.lastTime >= current.endTime) ClearTrack(i);
			}
		}

		public void Apply(Skeleton skeleton)
		{
			for (int i = 0; i < tracks.Count; i++)
			{
				TrackEntry current = tracks.Items[i];
				if (current == null) continue;
				float time = current.time, lastTime = current.lastTime, endTime = current.endTime;
				current.animation.Apply(skeleton, lastTime, !current.loop && time > endTime ? endTime : time, current.loop, null);
				bool completed = current.loop
					? endTime > 0 && lastTime % endTime > time % endTime
					: lastTime < endTime && time >= endTime;
				current.lastTime = time;
				if (completed && Complete != null) Complete(this, i, endTime > 0 ? (int)(time / endTime) : 1);
			}
		}

		public void ClearTracks()
		{
			for (int i = 0; i < tracks.Count; i++) tracks.Items[i] = null;
		}

		public void ClearTrack(int trackIndex)
		{
			if (trackIndex < tracks.Count) tracks.Items[trackIndex] = null;
		}

		public TrackEntry GetCurrent(int trackIndex)
		{
			return trackIndex < tracks.Count ? tracks.Items[trackIndex] : null;
		}

		public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
		{
			Animation animation = data.skeletonData.Blank(animationName);
			TrackEntry entry = new TrackEntry { animation = animation, loop = loop, endTime = animation.duration };
			while (tracks.Count <= trackIndex) tracks.Add(null);
			tracks.Items[trackIndex] = entry;
			if (Start != null) Start(this, trackIndex);
			return entry;
		}
	}
}
