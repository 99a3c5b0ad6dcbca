/*
 * Currency button with a serialized caption label, exposed read-only through Caption.
 */
namespace Fish2.UI.Lobby.Common.Elements
{
    using Fish2.UI.Lobby.Common.Buttons.Currency;
    using UnityEngine;

    public class UI_RewardCollectButton : UI_CurrenciesButton
    {
        [SerializeField]
        private UILabel caption;

        public UILabel Caption =>
            this.caption;

        protected override void Validate()
        {
            base.Validate();
        }
    }
}
