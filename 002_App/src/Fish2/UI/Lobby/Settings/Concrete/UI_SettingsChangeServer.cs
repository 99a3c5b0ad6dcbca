/*
 * Settings row that shows the Id of the configured server entry, read once at initial prepare. On
 * click it switches the app to the server change state.
 */
using App;
using Fish2.UI.Lobby.Settings.Base;
using UnityEngine;

namespace Fish2.UI.Lobby.Settings.Concrete
{
    public class UI_SettingsChangeServer : UI_SettingsItem
    {
        [SerializeField]
        private UILabel serverLabel;

        public void HandleClick()
        {
            AppStateEx.ToActive(AppStateSwitcher.ServerChange);
        }

        protected override void InitialPrepare()
        {
            base.InitialPrepare();
            serverLabel.text = ScriptableSingleton<AppConfigurator>.Instance.Protocol.ServerEntryInfo.Id;
        }
    }
}
