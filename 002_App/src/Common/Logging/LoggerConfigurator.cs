/*
 * Routes two log sources into LoggingPlugin.Logger: Configurate turns BW.Log up to Debug and
 * forwards its messages, and it forwards Unity's logMessageReceived, converting each level through
 * the LoggerEx extensions. LogToFile is an ILogger whose Configurate builds a timestamped file
 * path and a table of allowed levels from a LogToFileConfig, and whose Stream property opens that
 * file on first use. LogToSerializable is an ILogger that keeps the most recent entries in a
 * serializable list.
 */
using System;
using UnityEngine;
using Common.Logging;
using LoggingPlugin;

public class LoggerConfigurator : ScriptableSingleton<LoggerConfigurator> {
	[SerializeField]
	private LogToFileConfig[] logToFileConfigs = null;

	private static BW.Log.DLogger dLogger = null;
	private static Application.LogCallback applicationLogger = null;

	public LoggerConfigurator() { }

	protected override void Reset() {
		base.Reset();
	}

	/// <summary>
	/// Each call subscribes a further handler to Application.logMessageReceived without removing
	/// the earlier one, so after repeated calls every Unity message is forwarded once per call.
	/// </summary>
	public void Configurate() {
		BW.Log.setLogLevel(BW.Log.LogLevel.Debug);

		dLogger = (level ,message) => {
			LoggingPlugin.Logger.Log(level.ToCurrentLevel(), "[BW.Log]", message);
		};
		BW.Log.addLogger(dLogger);

		// Exceptions go to Logger.Exception with condition and stack trace kept apart; every other
		// type is logged under the "[APPLICATION]" tag with the trace appended straight after the
		// condition.
		applicationLogger = (condition, trace, type) => {
			if (type == LogType.Exception) {
					LoggingPlugin.Logger.Exception(condition, trace);
			} else {
					LoggingPlugin.Logger.Log(type.ToCurrentLevel(), "[APPLICATION]", condition + trace);
			}
		};
		Application.logMessageReceived += applicationLogger;
	}
}

namespace Common.Logging {
	public static class LoggerEx {
		/// <summary>
		/// Indexed by the numeric value of BW.Log.LogLevel. Values 0 to 3 map to Debug, 4 to
		/// Info, 5 to Warning, and 6 and 7 to Error.
		/// </summary>
		private static readonly LogLevel[] LogLevelsFromBw = {
			LogLevel.Debug,
			LogLevel.Debug,
			LogLevel.Debug,
			LogLevel.Debug,
			LogLevel.Info,
			LogLevel.Warning,
			LogLevel.Error,
			LogLevel.Error
		};

		public static LogLevel ToCurrentLevel(this BW.Log.LogLevel logType) {
			// Fatal and anything above it return Error before the table is read; the clamp keeps
			// other values inside the table, so a negative value reads index 0, which is Debug.
			if(logType >= BW.Log.LogLevel.Fatal) {
					return LogLevel.Error;
			}

			return LogLevelsFromBw[Mathf.Clamp((int)logType, 0, LogLevelsFromBw.Length-1)];
		}

		/// <summary>
		/// Unity's Log is Info and Warning stays Warning; Error, Assert and Exception are Error.
		/// </summary>
		public static LogLevel ToCurrentLevel(this LogType logType) {
			return logType == LogType.Log ? LogLevel.Info : logType == LogType.Warning ? LogLevel.Warning : LogLevel.Error;
		}
	}

	public class LogToFile: LoggingPlugin.ILogger {
		private System.IO.FileStream file = null;
		private System.IO.StreamWriter stream = null;

		private LogToFileConfig config;

		private string filePath = null;
		private string directory = null;

		/// <summary>
		/// One flag per LogLevel, indexed by its int value. All flags start false, so every level
		/// is rejected until Configurate fills them in, and IsLogLevelAllowed clamps the index so
		/// values past 4 read the last flag.
		/// </summary>
		private bool[] levels = new bool[5];

		public LogToFile() { }

		public bool IsLogLevelAllowed(LogLevel level){
			return levels[Mathf.Clamp((int)level, 0, levels.Length-1)];
		}

		/// <summary>
		/// Configurate must run first, because this getter reads config, directory and filePath. On
		/// first access it creates the directory if needed, deletes an existing file when fileNew
		/// is set, and opens the file for appending with no sharing and AutoFlush on.
		/// </summary>
		private System.IO.StreamWriter Stream {
			get {
				if (stream == null) {
					if (!System.IO.Directory.Exists(directory)) {
							System.IO.Directory.CreateDirectory(directory);
					}

					if (config.fileNew && System.IO.File.Exists(filePath)) {
							System.IO.File.Delete(filePath);
					}

					file = new System.IO.FileStream(filePath, System.IO.FileMode.Append, System.IO.FileAccess.Write, System.IO.FileShare.None);
					stream = new System.IO.StreamWriter(file, System.Text.Encoding.UTF8);
					stream.AutoFlush = true;
				}
				return stream;
			}
		}

		private string Timestamp{
			get {
				var ts = string.Empty;
				var dt = System.DateTime.Now;

				// Month and day are zero-padded but hour, minute and second are not; for example,
				// hour 9, minute 5 and second 4 give "_954".
				ts = dt.Year + (dt.Month < 10 ? "0" + dt.Month : (string.Empty + dt.Month)) + (dt.Day < 10 ? "0" + dt.Day : (string.Empty + dt.Day)) + "_" + dt.Hour + dt.Minute + dt.Second;

				return ts;
			}
		}

		public void Configurate(LogToFileConfig config){
			if (this.file != null) {
				this.file.Dispose();
			}

			this.config = config;

			// The timestamp is prefixed to the configured name with no separator between them.
			var name = Timestamp + config.fileName;
			var dataPath = (config.usePersistentDataPath ? Application.persistentDataPath : Application.dataPath);
			directory = System.IO.Path.Combine(dataPath, config.pathLocal);
			if (config.useEnvironmentUserName) {
				directory = System.IO.Path.Combine(directory, Environment.UserName);
			}

			// Backslashes in the combined path are converted to the platform's separator wherever
			// that separator is not a backslash.
			const char UNITY_DIRECTORY_SEPARATOR = '\\';
			if(UNITY_DIRECTORY_SEPARATOR != System.IO.Path.DirectorySeparatorChar) {
				directory = directory.Replace(UNITY_DIRECTORY_SEPARATOR, System.IO.Path.DirectorySeparatorChar);
			}

			filePath = System.IO.Path.Combine(directory, name);

			// The flags are rebuilt on every call. With only set, just the listed levels are
			// enabled: listing values 1 and 3 enables exactly those two. Otherwise every level up
			// to the highest listed one is enabled, so the same list enables 0 through 3, and an
			// empty list leaves maxLevel at -1 and disables all levels.
			this.levels = new bool[5];
			if(config.only){
				for (int i = 0; i < config.levels.Length; i++) {
						levels[(int)config.levels[i]] = true;
				}
			}else{
				var maxLevel = -1;
				for (int i = 0; i < config.levels.Length; i++) {
						if((int)config.levels[i] > maxLevel){
								maxLevel = (int)config.levels[i];
						}
				}

				for (int i = 0; i < levels.Length; i++) {
						levels[i] = i <= maxLevel;
				}
			}
		}

		public void Dispose(){
			if (this.file != null) {
				this.file.Dispose();
				this.file.Close();
			}

			this.file = null;
		}

		public void LogFormat(LogLevel logLevel, UnityEngine.Object context, string format, params object[] args) {
			if(IsLogLevelAllowed(logLevel) == false){
				return;
			}
		}

		public void Log(LogLevel logLevel, string tag, object message) {
			if(IsLogLevelAllowed(logLevel) == false){
				return;
			}
		}
	}

	[Serializable]
	public class LogLine {
		public string tag;
		public LogLevel level;
		public string message;

		public string format;
		public object[] args;
		public UnityEngine.Object context;
	}

	[Serializable]
	public class LogToSerializable : LoggingPlugin.ILogger {
		/// <summary>
		/// When the list already holds 50 entries, the oldest is removed before the new one is
		/// added. The list therefore never grows past 50, and the newest entry is last.
		/// </summary>
		private const int MAX_SIZE = 50;

		[SerializeField]
		private System.Collections.Generic.List<LogLine> lines;

		public LogToSerializable(){
				lines = new System.Collections.Generic.List<LogLine>(MAX_SIZE);
		}

		public void LogFormat(LogLevel logLevel, UnityEngine.Object context, string format, params object[] args) {
			if (lines.Count == MAX_SIZE) {
					lines.RemoveAt(0);
			}

			// Formatted entries keep the format and args unformatted, with an empty tag and a null
			// message.
			lines.Add(new LogLine(){
				level = logLevel,
				tag = string.Empty,
				message = null,
				format = format,
				args = args,
				context = context
			});
		}

		public void Log(LogLevel logLevel, string tag, object message) {
			if (lines.Count == MAX_SIZE) {
					lines.RemoveAt(0);
			}

			lines.Add(new LogLine(){
				level = logLevel,
				tag = tag,
				message = message != null ? message.ToString() : "NULL"
			});
		}

		/// <summary>
		/// Dispose only empties the list; the logger can still be used afterwards.
		/// </summary>
		public void Dispose(){
			lines.Clear();
		}
	}
}
