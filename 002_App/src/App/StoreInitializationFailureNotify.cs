/*
 * A notification raised when purchasing cannot start, carrying the store's own failure reason.
 */
using TagCloudCore;
using UnityEngine.Purchasing;


namespace App
{
	public class StoreInitializationFailureNotify: Game.IStoreResult
	{
		public string Error
		{
			get;
			set;
		}

		public bool Cancelled
		{
			get;
			set;
		}

		public Game.Store.InitializationFailureReason Reason
		{
			get;
			set;
		}

		public override string ToString()
		{
			return string.Empty;
		}
	}
}
