/*
 * Supplies a logger that discards every message and serves as the initial logger until a real one
 * is configured. Clone and Configurate hand back the same instance, so every holder shares one
 * object. Level is stored but never read here.
 */
using Google.Protobuf;

namespace BelteDex
{
    /// <summary>
    /// Severity constants, ordered from least to most severe.
    /// </summary>
    public class LogLevel
    {
        public const int DEBUG = 0;
        public const int WARNING = 1;
        public const int ERROR = 2;
        public const int ASSERT = 3;
    }

    class LoggerDefault : ILogger 
    {
        public int Level
        {
            get;
            set;
        }

        public ILogger Clone()
        {
            return this;
        }

        public ILogger Configurate(System.Object text)
        {
            return this;
        }

        public void e(System.Object e, params object[] args)
        {
        }

        public void d(System.Object d, params object[] args)
        {
        }

        public void w(System.Object w, params object[] args)
        {
        }

        public void ef(System.Object e, params object[] args)
        {
        }

        public void df(System.Object d, params object[] args)
        {
        }

        public void wf(System.Object w, params object[] args)
        {
        }
    }
}
