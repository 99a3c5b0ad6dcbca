/*
 * Settings row shown only in the editor; Validate deactivates its game object everywhere else.
 */
using Fish2.UI.Lobby.Settings.Base;

namespace Fish2.UI.Lobby.Settings.Concrete
{
    public class UI_SettingsResetTutorial : UI_SettingsItem
    {
        protected override void Validate()
        {
            this.gameObject.SetActive(UnityEngine.Application.isEditor);
            base.Validate();
        }

        public void HandleClick()
        {
        }
    }
}
