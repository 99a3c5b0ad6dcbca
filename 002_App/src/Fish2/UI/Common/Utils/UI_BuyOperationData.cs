using System;
using App.Game.Requesting.Requests;

namespace Fish2.UI.Common.Utils {
	/// <summary>
	/// One purchase operation shared by the buttons that start it (keyed by uid in
	/// UI_BuyOperationsMediator): makes the buy request and tells the subscribers about it.
	/// </summary>
	public class UI_BuyOperationData {
		private UI_BuyOperationsMediator.CreateBuyRequestDelegate createRequestDelegate;
		private IRequest lastRequest;
		private event Action<IRequest> onBuyRequestCreated;

		public UI_BuyOperationData(string uid, string buySoundEventId, UI_BuyOperationsMediator.CreateBuyRequestDelegate createRequestDelegate) {
			BuySoundEventId = buySoundEventId;
			this.createRequestDelegate = createRequestDelegate;
		}

		public string BuySoundEventId { get; private set; }

		/// <summary>
		/// A new handler is also called at once with the request still running, if there is one,
		/// so a button mounted again picks up the purchase in progress.
		/// </summary>
		public event Action<IRequest> WhenBuyRequestCreatedEvent {
			add {
				onBuyRequestCreated += value;
				if (lastRequest != null && lastRequest.Result == eRequestResult.None)
					value(lastRequest);
			}
			remove { onBuyRequestCreated -= value; }
		}

		public void UpdateCreateBuyRequestDelegate(UI_BuyOperationsMediator.CreateBuyRequestDelegate createRequestDelegate) {
			this.createRequestDelegate = createRequestDelegate;
		}

		/// <summary>
		/// Makes the request; a null request (nothing to buy) is not announced.
		/// </summary>
		public IRequest CreateBuyRequest() {
			IRequest request = createRequestDelegate != null ? createRequestDelegate() : null;
			if (request == null)
				return null;

			lastRequest = request;
			if (onBuyRequestCreated != null)
				onBuyRequestCreated(request);
			return request;
		}
	}
}
