using System;

namespace App
{
    /// <summary>
    /// Logged by AppStateEx.ThrowException when a state's step fails and the state goes on.
    /// </summary>
    public class AppStateException : Exception
    {
        public AppStateException(string message) : base(message)
        {
        }

        public static void Throw(string message, params object[] args)
        {
            UnityEngine.Debug.LogException(new AppStateException(args != null && args.Length > 0 ? string.Format(message, args) : message));
        }
    }
}
