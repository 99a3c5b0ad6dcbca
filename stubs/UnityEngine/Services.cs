// Stand-in for the Unity engine's static services (not the engine): Application, Debug (console), Screen,
// SystemInfo, Input (no keys pressed), QualitySettings, LayerMask, Ping, the attributes and plain enums.
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17, tvOS = 31 }
	public enum SystemLanguage { Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hugarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown, Hungarian = 18 }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
	public enum LogType { Error, Assert, Warning, Log, Exception }
	public enum DeviceType { Unknown, Handheld, Console, Desktop }
	public enum KeyCode { None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32, A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, UpArrow = 273, DownArrow, RightArrow, LeftArrow, Mouse0 = 323, Mouse1, Mouse2 }
	public static partial class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }

	public static partial class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);
		public static event LogCallback logMessageReceived;
		public static event LogCallback logMessageReceivedThreaded;
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static bool isEditor { get { return false; } }
		public static string version { get; set; } = "1.0";
		public static string productName { get; set; } = "Game";
		public static string identifier { get; set; } = "com.company.game";
		public static string persistentDataPath { get; internal set; } = Path.Combine(Path.GetTempPath(), "unity-standin");
		public static string dataPath { get { return Path.GetFullPath(Path.Combine(PlayerLoopHost.ResourcesRoot, "..")); } }
		public static string streamingAssetsPath { get { return Path.Combine(dataPath, "StreamingAssets"); } }
		public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static int targetFrameRate { get; set; } = 30;
		public static bool runInBackground { get; set; }
		public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); }
		public static void Quit() { PlayerLoopHost.QuitRequested = true; }
		internal static void RaiseLog(string condition, string stackTrace, LogType type)
		{
			logMessageReceivedThreaded?.Invoke(condition, stackTrace, type);
			// As in Unity, this event only reports messages logged on the main (player loop) thread.
			if (Environment.CurrentManagedThreadId == Debug.mainThread) logMessageReceived?.Invoke(condition, stackTrace, type);
		}
	}

	public static partial class Debug
	{
		[ThreadStatic] static bool inLog;
		internal static int mainThread = Environment.CurrentManagedThreadId;
		static void Write(LogType type, object message)
		{
			var ex = message as Exception;
			string text = ex != null ? ex.GetType().Name + ": " + ex.Message : message == null ? "Null" : message.ToString();
			string trace = ex != null ? ex.StackTrace ?? "" : type == LogType.Log ? "" : new StackTrace(2, true).ToString();
			(type == LogType.Log || type == LogType.Warning ? Console.Out : Console.Error).WriteLine((type == LogType.Log ? "" : type + ": ") + (ex != null ? ex.ToString() : text));
			if (inLog) return;
			inLog = true;
			try { Application.RaiseLog(text, trace, type); } catch (Exception e) { Console.Error.WriteLine("logMessageReceived handler failed: " + e); }
			finally { inLog = false; }
		}
		public static void Log(object message) { Write(LogType.Log, message); }
		public static void LogWarning(object message) { Write(LogType.Warning, message); }
		public static void LogError(object message) { Write(LogType.Error, message); }
		public static void LogFormat(string format, params object[] args) { Write(LogType.Log, string.Format(format, args)); }
		public static void LogWarningFormat(string format, params object[] args) { Write(LogType.Warning, string.Format(format, args)); }
		public static void LogErrorFormat(string format, params object[] args) { Write(LogType.Error, string.Format(format, args)); }
		public static void LogException(Exception exception) { Write(LogType.Exception, exception); }
	}

	public static partial class Screen
	{
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
		public static float dpi { get; set; } = 320f;
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
	}

	public static partial class SystemInfo
	{
		public static string deviceUniqueIdentifier
		{
			get
			{
				using (var sha = SHA1.Create())
					return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(Path.GetFullPath(Application.persistentDataPath)))).Replace("-", "").ToLowerInvariant();
			}
		}
		public static string deviceModel { get { return "Stand-in Device"; } }
		public static DeviceType deviceType { get { return DeviceType.Handheld; } }
		public static int graphicsMemorySize { get { return 1024; } }
		public static int graphicsShaderLevel { get { return 35; } }
		public static int maxTextureSize { get { return 4096; } }
		public static int processorCount { get { return Environment.ProcessorCount; } }
		public static string processorType { get { return "ARM64"; } }
		public static int systemMemorySize { get { return 4096; } }
	}

	public static partial class QualitySettings { public static int vSyncCount { get; set; } }
	public static partial class AndroidJNIHelper { public static bool debug { get; set; } }

	public static partial class Input
	{
		public static bool GetKey(KeyCode key) { return false; }
		public static bool GetKeyUp(KeyCode key) { return false; }
	}

	public partial struct LayerMask
	{
		static readonly string[] builtin = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
		public static int NameToLayer(string layerName) { return Array.IndexOf(builtin, layerName); }
	}

	/// <summary>No ICMP here, and nothing starts a ping: the members the game reads.</summary>
	public sealed partial class Ping
	{
		public bool isDone { get; private set; }
		public int time { get; private set; }
		public void DestroyPing() { }
	}

	[AttributeUsage(AttributeTargets.Field)] public sealed partial class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed partial class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)] public sealed partial class ContextMenu : Attribute { public ContextMenu(string itemName) { } }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public sealed partial class RequireComponent : Attribute
	{
		public Type m_Type0, m_Type1, m_Type2;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}
	[AttributeUsage(AttributeTargets.Class)] public sealed partial class ExecuteInEditMode : Attribute { }
	public abstract partial class PropertyAttribute : Attribute { }
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public sealed partial class SpaceAttribute : PropertyAttribute { public SpaceAttribute() { } }
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Class)] public sealed partial class TooltipAttribute : PropertyAttribute { public TooltipAttribute(string tooltip) { } }
	[AttributeUsage(AttributeTargets.Field)] public sealed partial class TextAreaAttribute : PropertyAttribute { public TextAreaAttribute() { } public TextAreaAttribute(int minLines, int maxLines) { } }
}

namespace UnityEngine.Serialization
{
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public sealed partial class FormerlySerializedAsAttribute : Attribute { public FormerlySerializedAsAttribute(string oldName) { this.oldName = oldName; } public string oldName { get; } }
}

namespace UnityEngine.Rendering
{
	public enum ShadowCastingMode { Off, On, TwoSided, ShadowsOnly }
}

namespace UnityEngine.CrashReportHandler
{
	public static partial class CrashReportHandler { public static bool enableCaptureExceptions { get; set; } = true; }
}
