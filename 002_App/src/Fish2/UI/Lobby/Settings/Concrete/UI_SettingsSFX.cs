/*
 * Settings row that toggles sound effects. Each click flips the audio handler's SFX setting and
 * rewrites the caption to the localized on or off text. The caption is also set at initial
 * prepare, so it matches the stored setting from the start.
 */
using UnityEngine;

namespace Fish2.UI.Lobby.Settings.Concrete
{
    public class UI_SettingsSFX : Base.UI_SettingsItem
    {
        [SerializeField]
        private UILabel caption;

        protected override void Validate()
        {
            base.Validate();
        }

        protected override void InitialPrepare()
        {
            base.InitialPrepare();

            UpdateCaption();
        }

        public void OnBtnClick()
        {
            AudioToolkitHelpers.AudioControllerHandler.Settings_SFX = !AudioToolkitHelpers.AudioControllerHandler.Settings_SFX;
            UpdateCaption();
        }

        private void UpdateCaption()
        {
            caption.text = AudioToolkitHelpers.AudioControllerHandler.Settings_SFX ? Language.Get("SETTINGS_ON") : Language.Get("SETTINGS_OFF");
        }
    }
}
