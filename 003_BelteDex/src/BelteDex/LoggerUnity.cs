/*
 * Writes log lines to the Unity console, each prefixed with the seconds since startup and an
 * optional bracketed tag. A higher Level silences more output. The f variants hand their arguments
 * to Unity's format methods instead of appending them. GlobalLogLevel is a floor that is applied
 * only when Configurate runs.
 */
using Google.Protobuf;
using UnityEngine;

namespace BelteDex {
	public class LoggerUnity : ILogger {
		public static int GlobalLogLevel = 0;

		private string pref = "";
		public int Level { get; set; }

		/// <summary>
		/// Sets the tag, e.g. "WWW" gives " [WWW] ", and raises Level to at least GlobalLogLevel;
		/// returns this for chaining.
		/// </summary>
		public ILogger Configurate(object prefix) {
			pref = " [" + prefix + "] ";
			if (Level != GlobalLogLevel)
				Level = Mathf.Max(Level, GlobalLogLevel);
			return this;
		}

		private string Message(object obj) {
			return Time.realtimeSinceStartup + pref + ObjectToStringSafe(obj);
		}

		/// <summary>
		/// Each argument becomes a space, its value and a newline, e.g. ("a", 5) gives " a\n 5\n";
		/// null or empty args give "".
		/// </summary>
		private string MessageFromArgs(object[] args) {
			string result = "";
			if (args != null)
				if (args.Length > 0) {
					foreach (object str in args) {
						result = result + ' ' + ObjectToStringSafe(str) + '\n';
					}
				}
			return result;
		}

		private object ObjectToStringSafe(object arg) {
			if (arg is IMessage && Application.platform == RuntimePlatform.IPhonePlayer) // on iphone json protobuf exception
				arg = "<<<proto_json_fail_on_iphone>>>";
			
			return arg;
		}

		public void d(object d, params object[] args) {
			// At Level 0, d, w, e, wf and ef write. At Level 1 only e and ef write, and at Level 2
			// none do. df writes only when Level is below 0.
			if (Level > 0) return;

			string msg = Message(d);
			string msgFromArgs = MessageFromArgs(args);
			Debug.Log(msg + msgFromArgs);
		}

		public void w(object w, params object[] args) {
			if (Level >= 1) return;

			string msg = Message(w);
			string msgFromArgs = MessageFromArgs(args);
			Debug.LogWarning(msg + msgFromArgs);
		}

		public void e(object e, params object[] args) {
			if (Level >= 2) return;

			string msg = Message(e);
			string msgFromArgs = MessageFromArgs(args);
			Debug.LogError(msg + msgFromArgs);
		}

		public void df(object d, params object[] args) {
			if (Level >= 0) return;
			if (args != null && args.Length > 0) {
				Debug.LogFormat(Message(d), args);
			} else {
				Debug.Log(Message(d));
			}
		}

		public void wf(object w, params object[] args) {
			if (Level >= 1) return;
			if (args != null && args.Length > 0) {
				Debug.LogWarningFormat(Message(w), args);
			} else {
				Debug.LogWarning(Message(w));
			}
		}

		public void ef(object e, params object[] args) {
			if (Level >= 2) return;
			if (args != null && args.Length > 0) {
				Debug.LogErrorFormat(Message(e), args);
			} else {
				Debug.LogError(Message(e));
			}
		}

		/// <summary>
		/// Returns a new logger with an empty tag and Level 0; neither this logger's tag nor its
		/// level is carried over.
		/// </summary>
		public ILogger Clone() {
			return new LoggerUnity();
		}
	}
}
