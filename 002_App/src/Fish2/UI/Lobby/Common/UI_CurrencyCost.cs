using System;
using Fish2.UI.Common.Style;
using UI.Model;
using UI.Model.Currencies;
using UI.Model.Prices;
using UnityEngine;

namespace Fish2.UI.Lobby.Common
{
    /// <summary>
    /// One price of a lot: currency icon and amount, and whether the wallet holds enough of that
    /// currency (NotEnough draws the amount red); State follows the wallet. Real-money prices
    /// show once the store answers and are never short.
    /// </summary>
    public class UI_CurrencyCost : global::UI.Common.UI_Behaviour
    {
        [SerializeField]
        private UISprite icon;

        [SerializeField]
        private UILabel amount;

        private eStyleKey defaultStyle = eStyleKey.Default;
        private UI_ModelCurrency currency;

        public UI_ModelPrice CurrentModel { get; private set; }

        public eCurrencyCostState State { get; private set; }

        public event Action<UI_CurrencyCost> OnStateChangedEvent;

        public void MountData(UI_ModelPrice price)
        {
            Clear();
            CurrentModel = price;
            if (icon != null)
            {
                icon.gameObject.SetActive(true);
            }
            // In-game prices answer at once, real ones when the store has priced the product.
            price.WhenPriceReadyEvent += OnPriceReady;
        }

        /// <summary>
        /// The style the amount has when the wallet holds enough.
        /// </summary>
        public void SetDefaultStyle(eStyleKey style)
        {
            defaultStyle = style;
            UpdateStyle();
        }

        public void MarkAsFree()
        {
            if (icon != null)
            {
                icon.gameObject.SetActive(false);
            }
            amount.text = Language.Get("COMMON_FREE");
            if (currency != null)
            {
                currency.WhenCurrencyChangeEvent -= OnCurrencyChange;
                currency = null;
            }
            SetState(eCurrencyCostState.Enough);
        }

        protected override void ClearBeforeDespawn()
        {
            base.ClearBeforeDespawn();
            Clear();
        }

        protected override void ClearBeforeDestroy()
        {
            base.ClearBeforeDestroy();
            Clear();
        }

        private void OnPriceReady(UI_ModelPrice price)
        {
            if (price != CurrentModel)
            {
                return;
            }
            if (icon != null && price.VisualData != null)
            {
                icon.spriteName = price.VisualData.GetIcon(eStyleSize.Small);
                icon.MakePixelPerfect();
            }
            amount.text = price.GetPriceString(0);
            if (currency != null)
            {
                currency.WhenCurrencyChangeEvent -= OnCurrencyChange;
            }
            currency = price.CurrencyId != null ? UI_Model.Account.Wallet.GetCurrency(price.CurrencyId) : null;
            if (currency != null)
            {
                currency.WhenCurrencyChangeEvent += OnCurrencyChange;
            }
            else
            {
                SetState(eCurrencyCostState.Enough);
            }
        }

        private void OnCurrencyChange(UI_ModelCurrency model, int prevAmount)
        {
            SetState(model.Amount >= CurrentModel.Amount ? eCurrencyCostState.Enough : eCurrencyCostState.NotEnough);
        }

        private void SetState(eCurrencyCostState state)
        {
            bool changed = State != state;
            State = state;
            UpdateStyle();
            if (changed && OnStateChangedEvent != null)
            {
                OnStateChangedEvent(this);
            }
        }

        private void UpdateStyle()
        {
            if (amount != null)
            {
                UI_Styles.Instance.SetupLabelWithStyleKey(amount, State == eCurrencyCostState.NotEnough ? eStyleKey.Red : defaultStyle);
            }
        }

        private void Clear()
        {
            if (CurrentModel != null)
            {
                CurrentModel.WhenPriceReadyEvent -= OnPriceReady;
                CurrentModel = null;
            }
            if (currency != null)
            {
                currency.WhenCurrencyChangeEvent -= OnCurrencyChange;
                currency = null;
            }
            State = eCurrencyCostState.Indefinite;
        }
    }
}
