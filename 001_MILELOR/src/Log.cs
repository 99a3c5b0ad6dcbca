using System;
using System.Collections.Generic;

namespace BW
{
    /// <summary>
    /// The library's log: messages at or above the level go to every added logger, or to the
    /// Unity console while none is added.
    /// </summary>
    public static class Log
    {
        public enum LogLevel { Trace, Debug, Verbose, Notice, Info, Warning, Error, Critical, Fatal }

        public delegate void DLogger(LogLevel level, string message);

        private static LogLevel level_ = LogLevel.Info;
        private static readonly List<DLogger> loggers_ = new List<DLogger>();

        public static void setLogLevel(LogLevel level) { level_ = level; }

        public static void addLogger(DLogger logger) { if (logger != null) loggers_.Add(logger); }

        public static void ERROR_MSG(string message) { write(LogLevel.Error, message); }

        private static void write(LogLevel level, string message)
        {
            if (level < level_)
                return;
            if (loggers_.Count == 0)
                UnityEngine.Debug.LogError("[BW] " + message);
            foreach (DLogger logger in loggers_)
                logger(level, message);
        }
    }
}
