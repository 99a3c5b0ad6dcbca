/*
 * Builds the shop's lot list once static config is loaded, pairing each configured shop product
 * with the matching lot model from UI_Model.Lots, and notifies listeners with a read-only view.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using ConfigGameShop;
using UI.Model.Common;
using UI.Model.Lots;

namespace UI.Model.GameShop
{
    public class UI_ModelGameShop : IUI_ModelUpdate
    {
        private event Action<ReadOnlyCollection<UI_ModelGameShopLot>> whenLotsChangedEvent;

        public event Action<ReadOnlyCollection<UI_ModelGameShopLot>> WhenLotsChangedEvent
        {
            add
            {
                // Replays the current lots only if some exist; otherwise the handler first runs
                // when OnStaticDataReady finishes.
                this.whenLotsChangedEvent += value;
                if (this.lots.Count > 0)
                    value(this.Lots);
            }
            remove { this.whenLotsChangedEvent -= value; }
        }

        private List<UI_ModelGameShopLot> lots = new List<UI_ModelGameShopLot>();
        public ReadOnlyCollection<UI_ModelGameShopLot> Lots
        {
            get { return this.lots.AsReadOnly(); }
        }

        public void OnStaticDataReady(params object[] args)
        {
            var gameShopProducts = ScriptableSingleton<App.Game.GameConfigurator>.Instance.GameShopProducts;
            foreach (var p in gameShopProducts)
            {
                var modelLot = UI_Model.Lots[p.Key];
                // Products whose lot lookup yields null are skipped, so Lots can be shorter than
                // the product config.
                if (modelLot == null)
                    continue;
                var shopLot = new UI_ModelGameShopLot(p.Value, modelLot);
                this.lots.Add(shopLot);
            }

            if (this.whenLotsChangedEvent != null)
                this.whenLotsChangedEvent(this.Lots);
        }

        public void UpdateData(PData.PData pdata)
        {
        }

        /// <summary>
        /// Linear search on the lot id in each lot's static data; returns null when none matches.
        /// </summary>
        public UI_ModelGameShopLot FindShopLot(string lotId)
        {
            return this.lots.FirstOrDefault(x => x.StaticData.LotId == lotId);
        }
    }
}
