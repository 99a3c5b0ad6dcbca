/*
 * Writes a price list into fixed cost slots in order, then repositions them. Prices beyond the
 * slot count are logged once and dropped, and unused slots are left as they were.
 */
using System.Collections.Generic;
using UnityEngine;
using UI.Model.Prices;
using UI.Common;

namespace Fish2.UI.Lobby.Common
{
	public class UI_CostsGroup : UI_Behaviour
	{
		[SerializeField] List<UI_CurrencyCost> costs;
		[SerializeField] UIWidgetFormator formator;

		protected override void Validate()
		{
			base.Validate();
		}

		public void MountModel(UI_ModelPriceList priceList)
		{
			var i = 0;
			foreach (var price in priceList)
			{
				if (i < this.costs.Count)
				{
					this.costs[i].MountData(price);
					i++;
				}
				else
				{
					Debug.LogError($"Not enough slot in UI for cost. Element name {this.name}.");
					break;
				}
			}

			if (formator != null)
			{
				formator.Reposition();
			}
		}
	}
}
