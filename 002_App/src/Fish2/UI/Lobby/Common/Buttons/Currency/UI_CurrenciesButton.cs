/*
 * Fills a button's currency slots from a reward list. MountModel stores the list and walks it,
 * mounting each currency reward into the slot at that reward's position; it then hides the slots
 * after the mounted ones and re-lays out the grid.
 */
using UnityEngine;
using Fish2.UI.Common.Elements;
using UI.Model.Rewards;
using System.Collections.Generic;
using Fish2.UI.Common.Elements.Tags;
using Fish2.UI.Lobby.Modal;

namespace Fish2.UI.Lobby.Common.Buttons.Currency
{
    public class UI_CurrenciesButton : UI_RequestButton
    {
        [SerializeField] UIGrid currencyGrid;
        [SerializeField] List<UI_CurrencyElement> currencies;

        public UI_ModelRewardList CurrentModel
        {
            get;
            private set;
        }

        protected UIGrid CurrencyGrid
        {
            get { return this.currencyGrid; }
        }

        protected List<UI_CurrencyElement> Currencies
        {
            get { return this.currencies; }
        }

        protected override void Validate()
        {
            base.Validate();
        }

        public void MountModel(UI_ModelRewardList model)
        {
            this.CurrentModel = model;

            this.PrepareCurrenciesElements();
        }

        void PrepareCurrenciesElements()
        {
            int i = 0;
            int j = 0;

            // i counts every reward and chooses the slot, while j counts only currency rewards and
            // sets where hiding starts. Example: with 3 currency rewards and 5 slots, slots 0–2
            // are mounted and slots 3–4 are hidden.
            foreach (var reward in this.CurrentModel)
            {
                if (i < this.Currencies.Count)
                {
                    this.Currencies[i].gameObject.SetActive(true);

                    var currency = reward as UI_ModelRewardCurrency;
                    if (currency != null)
                    {
                        this.Currencies[i].MountData(currency);
                        j++;
                    }
                }
                else
                {
                    // Each reward past the last slot logs its own error, and the loop keeps going.
                    Debug.LogError(string.Format("Not have length of currencies elements in button: {0}", this.name));
                }
                i++;
            }

            for (int k = j; k < this.Currencies.Count; k++)
            {
                this.Currencies[k].gameObject.SetActive(false);
            }

            // The grid is optional. Repositioning after the active changes lets the layout follow
            // the new set of active slots.
            if (this.CurrencyGrid != null)
            {
                this.CurrencyGrid.Reposition();
            }
        }
    }
}
