using System;

namespace App.Game.Requesting
{
	/// <summary>
	/// Thrown by RequesterEx.ThrowException when a request can't go on.
	/// </summary>
	public class RequestException : Exception
	{
		public RequestException(string message) : base(message)
		{
		}

		public static void Throw(string message, params object[] args)
		{
			throw new RequestException(args != null && args.Length > 0 ? string.Format(message, args) : message);
		}
	}
}
