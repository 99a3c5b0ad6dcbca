using App.Game.Requesting.Requests;
using UnityEngine;
using System.Collections.Generic;

namespace Fish2.UI.Common.Utils {
	// Медиатор для покупок бустов/рыб/предметов за фиш-мани и золото
	public class UI_BuyOperationsMediator : SingletonMonoBehavior<UI_BuyOperationsMediator> {
		// делегат для создания запроса на покупку объекта
		public delegate IRequest CreateBuyRequestDelegate();

		/// <summary>
		/// Cache of purchase data keyed by uid, so repeated requests for the same item share one
		/// data object.
		/// </summary>
		private Dictionary<string, UI_BuyOperationData> /* [uid] = data */ operationsData = new Dictionary<string, UI_BuyOperationData>();

		// возвращает данные о покупке
		public UI_BuyOperationData GetBuyOperationData(string uid, string buySoundEventId, CreateBuyRequestDelegate createRequestDelegate) {
			UI_BuyOperationData result = null;
			// The first call creates and stores the entry; later calls keep the existing entry and
			// its original sound id, replacing only the request delegate.
			if (!operationsData.TryGetValue(uid, out result)) {
				result = new UI_BuyOperationData(uid, buySoundEventId, createRequestDelegate);
				operationsData.Add(uid, result);
			} else {
				result.UpdateCreateBuyRequestDelegate(createRequestDelegate);
			}

			return result;
		}
	}

}
