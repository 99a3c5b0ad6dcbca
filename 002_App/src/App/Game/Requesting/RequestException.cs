using System;

namespace App.Game.Requesting
{
	/// <summary>
	/// Logged by RequesterEx.ThrowException when a request completes without success.
	/// </summary>
	public class RequestException : Exception
	{
		public RequestException(string message) : base(message)
		{
		}

		public static void Throw(string message, params object[] args)
		{
			UnityEngine.Debug.LogException(new RequestException(args != null && args.Length > 0 ? string.Format(message, args) : message));
		}
	}
}
