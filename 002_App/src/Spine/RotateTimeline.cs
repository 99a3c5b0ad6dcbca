namespace Spine {
	/// <summary>Changes a bone's local <see cref="Bone.Rotation"/>.</summary>
	public class RotateTimeline : CurveTimeline {
		protected const int PREV_FRAME_TIME = -2;
		protected const int FRAME_VALUE = 1;

		/// <summary>The index of the bone in <see cref="Skeleton.Bones" /> that will be changed.</summary>
		internal int boneIndex;

		/// <summary>The time in seconds, rotation in degrees pairs for each frame.</summary>
		internal float[] frames;

		public RotateTimeline (int frameCount)
			: base(frameCount) {
			// Two floats per frame, time then angle, so frameCount 3 needs 6 entries.
			frames = new float[frameCount << 1];
		}

		/// <summary>The index of the bone in <see cref="Skeleton.Bones" /> that will be changed.</summary>
		public int BoneIndex {
			get { return boneIndex; }
			set { boneIndex = value; }
		}

		/// <summary>The time in seconds, rotation in degrees pairs for each frame.</summary>
		public float[] Frames {
			get { return frames; }
			set { frames = value; }
		}

		/// <summary>Sets the time in seconds and the rotation in degrees for the specified frame.</summary>
		/// <param name="frameIndex">between 0 and frameCount, inclusive</param>
		/// <param name="time">seconds</param>
		/// <param name="angle">degrees</param>
		public void SetFrame (int frameIndex, float time, float angle) {
			// Frame 2 writes entries 4 and 5.
			frameIndex *= 2;
			frames[frameIndex] = time;
			frames[frameIndex + 1] = angle;
		}

		override public void Apply (Skeleton skeleton, float lastTime, float time, ExposedList<Event> firedEvents, float alpha) {
			float[] frames = this.frames;
			// Before the first key the bone is left untouched.
			if (time < frames[0]) return; // Time is before first frame.

			Bone bone = skeleton.bones.Items[boneIndex];
			if (time >= frames[frames.Length - 2]) { // Time is after last frame.
				// The target is setup rotation plus the last key angle. The change is wrapped into
				// [-180, 180] so the bone turns the short way, e.g. 350 becomes -10.
				float amount = bone.data.rotation + frames[frames.Length - 1] - bone.rotation;
				while (amount > 180)
					amount -= 360;
				while (amount < -180)
					amount += 360;
				bone.rotation += amount * alpha;
				return;
			}

			// Interpolate between the previous frame and the current frame.
			int frame = Animation.binarySearch(frames, time, 2);
			float prevRotation = frames[frame - 1];
			float frameTime = frames[frame];
			// The fraction of the way from the previous key. Keys at 1 and 2 with time 1.25 give
			// 0.25, which is clamped to 0..1 and eased by the previous frame's curve.
			float percent = 1 - (time - frameTime) / (frames[frame + PREV_FRAME_TIME] - frameTime);
			percent = GetCurvePercent((frame >> 1) - 1, percent < 0 ? 0 : (percent > 1 ? 1 : percent));

			// The key-to-key delta is wrapped, so 170 to -170 moves by +20, not -340.
			float amount2 = frames[frame + FRAME_VALUE] - prevRotation;
			while (amount2 > 180)
				amount2 -= 360;
			while (amount2 < -180)
				amount2 += 360;
			// A second wrap keeps the change from the current rotation short. Alpha 1 sets the
			// value, and smaller values blend toward it.
			amount2 = bone.data.rotation + (prevRotation + amount2 * percent) - bone.rotation;
			while (amount2 > 180)
				amount2 -= 360;
			while (amount2 < -180)
				amount2 += 360;
			bone.rotation += amount2 * alpha;
		}
	}
}
