using UI.Model.Currencies;
using UnityEngine;

namespace Fish2.UI.Lobby.Common
{
    /// <summary>
    /// Balance of one wallet currency in the overlay, kept up to date with the wallet.
    /// </summary>
    public class UI_WalletCurrency : MonoBehaviour
    {
        [SerializeField]
        private UILabel amount;

        private UI_ModelCurrency model;

        public void MountModel(UI_ModelCurrency currency)
        {
            Unmount();
            model = currency;
            if (model != null)
            {
                model.WhenCurrencyChangeEvent += OnCurrencyChange;
            }
        }

        private void OnCurrencyChange(UI_ModelCurrency currency, int prevAmount)
        {
            amount.text = currency.Amount.ToString();
        }

        private void Unmount()
        {
            if (model != null)
            {
                model.WhenCurrencyChangeEvent -= OnCurrencyChange;
                model = null;
            }
        }

        private void OnDestroy()
        {
            Unmount();
        }
    }
}
