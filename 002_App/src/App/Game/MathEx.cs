/*
 * Small numeric helpers: packing two ints into a long, sign-change detection, clamped
 * interpolation and clock-style time formatting.
 */
using UnityEngine;
namespace App.Game
{
	public static class MathEx {
		
		public static long CreateInt64(int left, int right) {
			long value = (long) left;
			value <<= 32;
			// Casting through uint stops sign extension from overwriting the high half; left=1,
			// right=-1 gives 0x00000001FFFFFFFF.
			value |= (long) ((uint) right);
			return value;
		}

		/// <summary>
		/// True when x is non-zero and the previous value was about zero or had the other sign; x=0
		/// is never opposite.
		/// </summary>
		public static bool IsOpposite(float x, float xPrevious) {
			if (Mathf.Abs(x) > 0) {
				if (Mathf.Approximately(xPrevious, 0f) || !Mathf.Approximately(Mathf.Sign(xPrevious), Mathf.Sign(x))) {
					return true;
				}
			}
			return false;
		}
		
		public static float Lerp(float a, float b, float t) {
			t = Mathf.Clamp01(t);
			return a + (b - a) * t;
		}
        
        static string Format(int value) {
            return value < 10 ? "0" + value : value.ToString();
        }
        
        public static string TimeToString(float value, bool milliseconds = false)
        {
            var seconds     = (int)value;
            var hour        = seconds / (60 * 60);
            var minute      = (seconds - (hour * 60 * 60)) / 60;
            var second      = seconds % 60;
            // Hundredths of a second, taken from the fractional part.
            var millisecond = Mathf.RoundToInt(100 * Mathf.Repeat(value, 1));
            var m = Format(minute);
            var s = Format(second);
            var ms = Format(millisecond);
            

            var result = milliseconds ? (s + ":" + ms) : s;
            // Minutes are dropped only when showing milliseconds under one minute: 5.25 with
            // milliseconds gives 05:25, while 3725.5 without gives 1:02:05, the hour left
            // unpadded.
            if (minute > 0 || milliseconds == false) {
                result = m + ":" + result;
            }

            if (hour > 0) {
                result = hour + ":" + result;
            }
            
            return result;
        }
    }
}
