using System;

namespace TagCloudCore
{
    /// <summary>
    /// Store failure reported to the log; the message is formatted with its arguments like
    /// string.Format.
    /// </summary>
    public class StoreException : Exception
    {
        public StoreException(string message) : base(message)
        {
        }

        public StoreException(string format, params object[] args) : base(string.Format(format, args))
        {
        }
    }
}
