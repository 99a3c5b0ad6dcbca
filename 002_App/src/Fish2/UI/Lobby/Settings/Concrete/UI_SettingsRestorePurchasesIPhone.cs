/*
 * Settings row that restores store transactions on click and is shown only on the iPhone player.
 * Validate sets visibility first and then repositions the formator so the layout reflects it.
 */
using Fish2.UI.Lobby.Settings.Base;
using UnityEngine;

namespace Fish2.UI.Lobby.Settings.Concrete
{
    public class UI_SettingsRestorePurchasesIPhone : UI_SettingsItem
    {
        [SerializeField]
        private UIWidgetFormator formator;

        protected override void Validate()
        {
            this.gameObject.SetActive(UnityEngine.Application.platform == RuntimePlatform.IPhonePlayer);
            formator.Reposition();
            base.Validate();
        }

        public void HandleClick()
        {
            App.Game.Store.RestoreTransactions();
        }
    }
}
