/*
 * A notification raised when a purchase waits for outside approval, carrying the deferred product.
 */
using TagCloudCore;
using UnityEngine.Purchasing;
using UnityEngine;

namespace App
{
	public class StoreAskToBuyNotify : Game.IStoreResult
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

		public Product ProductAskToBuy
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
