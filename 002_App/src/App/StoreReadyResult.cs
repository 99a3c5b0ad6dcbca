/*
 * The ready signal sent to WhenReadyEvent subscribers.
 */
using TagCloudCore;

namespace App
{
	public class StoreReadyResult : Game.IStoreResult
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

		public bool IsReady
		{
			get;
			set;
		}

		/// <summary>
		/// True only when there is no error text, the result was not cancelled, and IsReady is set.
		/// </summary>
		public bool CompletedSuccess
		{
			get { return string.IsNullOrEmpty(Error) && !Cancelled && IsReady; }
		}

		public override string ToString()
		{
			return "CompletedSuccess " + CompletedSuccess + ",IsReady " + IsReady + Error;
		}
	}
}
