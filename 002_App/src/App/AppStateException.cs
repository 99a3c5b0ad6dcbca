using System;

namespace App
{
    /// <summary>
    /// Thrown by AppStateEx.ThrowException when a state can't go on.
    /// </summary>
    public class AppStateException : Exception
    {
        public AppStateException(string message) : base(message)
        {
        }

        public static void Throw(string message, params object[] args)
        {
            throw new AppStateException(args != null && args.Length > 0 ? string.Format(message, args) : message);
        }
    }
}
