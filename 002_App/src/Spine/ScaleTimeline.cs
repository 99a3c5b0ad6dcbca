/*
 * Animates a bone's scale from keyframes read in groups of three: time, x and y. Each keyed value
 * is multiplied by the bone's setup scale, and the result is blended into the current scale by
 * alpha.
 */
namespace Spine {
	public class ScaleTimeline : TranslateTimeline {
		public ScaleTimeline (int frameCount) : base(frameCount) {
		}

		override public void Apply (Skeleton skeleton, float lastTime, float time, ExposedList<Event> firedEvents, float alpha) {
			float[] frames = this.frames;
			if (time < frames[0]) return; // Time is before first frame.

			Bone bone = skeleton.bones.Items[boneIndex];
			// Past the last keyframe, the last x and y values are held.
			if (time >= frames[frames.Length - 3]) { // Time is after last frame.
				bone.scaleX += (bone.data.scaleX * frames[frames.Length - 2] - bone.scaleX) * alpha;
				bone.scaleY += (bone.data.scaleY * frames[frames.Length - 1] - bone.scaleY) * alpha;
				return;
			}

			// Interpolate between the previous frame and the current frame.
			int frame = Animation.binarySearch(frames, time, 3);
			float prevX = frames[frame - 2];
			float prevY = frames[frame - 1];
			float frameTime = frames[frame];
			// Percent is 0 when time equals the time stored at frame + PREV_FRAME_TIME and 1 when
			// time equals frameTime. It is clamped to the range 0 to 1 and then shaped by the
			// curve of the segment numbered frame / 3 - 1.
			float percent = 1 - (time - frameTime) / (frames[frame + PREV_FRAME_TIME] - frameTime);
			percent = GetCurvePercent(frame / 3 - 1, percent < 0 ? 0 : (percent > 1 ? 1 : percent));

			// Alpha blends the current scale toward the target; with a current scale of 1, a
			// target of 2 and alpha 0.5, the result is 1.5.
			bone.scaleX += (bone.data.scaleX * (prevX + (frames[frame + FRAME_X] - prevX) * percent) - bone.scaleX) * alpha;
			bone.scaleY += (bone.data.scaleY * (prevY + (frames[frame + FRAME_Y] - prevY) * percent) - bone.scaleY) * alpha;
		}
	}
}
