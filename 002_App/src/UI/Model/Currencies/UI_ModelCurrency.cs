/*
 * Base for currency models built on the loanable amount logic. It adds a change event that passes
 * the previous amount, and a strategy that maps PData tokens onto currency container entries.
 * Container keys come from GetTokenKey, so a token type id becomes "token_" followed by the id.
 */
using System;
using ConfigTokens;
using UI.Model.Common;
using UI.Model.Commercy.Loans;

namespace UI.Model.Currencies
{
    public abstract class UI_ModelCurrency : UI_ModelLoanable
    {
        public event Action<UI_ModelCurrency, int> OnCurrencyChangeEvent;

        /// <summary>
        /// The handler is called at once with the current Amount as its second argument, while
        /// later OnCurrencyChangeEvent calls pass the previous amount.
        /// </summary>
        public event Action<UI_ModelCurrency, int> WhenCurrencyChangeEvent
        {
            add
            {
                OnCurrencyChangeEvent += value;
                value(this, Amount);
            }
            remove { OnCurrencyChangeEvent -= value; }
        }

        public const string cGoldId = "__GOLD__";
        public const string cSilverId = "__SILVER__";
        public const string cRealId = "__REAL__";

        public abstract string CurrencyId { get; }

        public UI_ModelCurrency(int amount)
            : base(amount)
        {
        }

        public override string GetLendAmountLocalizationKey()
        {
            return "COMMON_CURRENCY_ADD";
        }

        /// <summary>
        /// The base handling runs before this event, so subscribers see the state the base class
        /// leaves after the change.
        /// </summary>
        protected override void OnAmountChanged(int prevAmount)
        {
            base.OnAmountChanged(prevAmount);

            if (OnCurrencyChangeEvent != null)
                OnCurrencyChangeEvent(this, prevAmount);
        }

        public static CurrencyCreateStrategy CurrencyCreateStrategyInstance = new CurrencyCreateStrategy();

        public void UpdateData(PData.Token pdataElement)
        {
            base.UpdateData(pdataElement.Count);
        }
    }

    /// <summary>
    /// It has no CreateContainerValue, so with the check-modify UpdateData it refreshes existing
    /// currencies and reports vanished ones but adds or removes nothing. CanRemove keeps entries
    /// keyed by the gold or silver id out of that report.
    /// </summary>
    public class CurrencyCreateStrategy : Common.IModelContainerCheckModifyStrategy<string, UI_ModelCurrency, PData.Token>
    {
        public string GetContainerKey(PData.Token pdataElement)
        {
            return GetTokenKey(pdataElement.TokenTypeID);
        }

        public string GetTokenKey(string tokenTypeId)
        {
            return string.Format("token_{0}", tokenTypeId);
        }

        public void UpdateContainerElement(UI_ModelCurrency value, PData.PData pdata, PData.Token pdataElement)
        {
            value.UpdateData(pdataElement);
        }

        public bool CanRemove(string key, UI_ModelCurrency value)
        {
            if (key == UI_ModelCurrency.cSilverId || key == UI_ModelCurrency.cGoldId)
                return false;
            return true;
        }

        public UI_ModelCurrency CreateCurrencySilver(int amount)
        {
            return new UI_ModelCurrencySilver(amount);
        }

        public UI_ModelCurrency CreateCurrencyGold(int amount)
        {
            return new UI_ModelCurrencyGold(amount);
        }
    }
}
