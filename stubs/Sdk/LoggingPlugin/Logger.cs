// Stand-in for LoggingPlugin (not the plugin): the game's own ILogger classes plug into it, but none is
// added, so Log lines (which the game feeds from Debug output already on the console) go nowhere; direct
// Error calls are written to the console's error stream.
namespace LoggingPlugin
{
    public enum LogLevel { Debug, Info, Warning, Error, Exception }

    public interface ILogger : System.IDisposable
    {
        void LogFormat(LogLevel logLevel, UnityEngine.Object context, string format, params object[] args);
        void Log(LogLevel logLevel, string tag, object message);
    }

    public static class Logger
    {
        public static void Log(LogLevel logLevel, string tag, object message) { }
        public static void Exception(string condition, string stackTrace) { }
        public static void Error(object message) { System.Console.Error.WriteLine("[LoggingPlugin] " + message); }
        public static void Dispose() { }
    }
}
