/*
 * Settings row holding a popup list of languages. At initial prepare it fills the popup with
 * display names, maps each name back to its language code, and selects the current language.
 * Choosing a different language switches to it and reloads the lobby state.
 */
using Fish2.UI.Lobby.Settings.Base;
using System.Collections.Generic;
using App;

namespace Fish2.UI.Lobby.Settings.Concrete
{
    public class UI_SettingsLanguage : UI_SettingsItem
    {
        [UnityEngine.SerializeField]
        private UIPopupList popup;

        [UnityEngine.SerializeField]
        private UILabel label;

        /// <summary>
        /// Maps popup display names to language codes. If two codes share a display name, the first
        /// one wins.
        /// </summary>
        private Dictionary<string, string> LanguageToCode = new Dictionary<string, string>();

        protected override void InitialPrepare()
        {
            base.InitialPrepare();

            string[] languages = Language.GetLanguages();
            LanguageCode langCode = Language.CurrentLanguage();

            popup.Clear();

            for (int i = 0, count = languages.Length; i < count; i++)
            {
                var language = languages[i].GetLanguageEnum().ToLanguage();
                popup.items.Add(language);

                if (!LanguageToCode.ContainsKey(language))
                {
                    LanguageToCode.Add(language, languages[i]);
                }
            }

            // Set after the items are filled so the current name is in the list. The change
            // handler is registered only afterwards, so this assignment does not reach
            // OnLanguageChanged.
            popup.value = langCode.ToLanguage();

            RegisterEvents();
        }

        private void OnLanguageChanged()
        {
            label.text = popup.value;

            // Choosing the current language does nothing. The lobby state is re-entered only when
            // SwitchLanguage returns true.
            if (popup.value != Language.CurrentLanguage().ToLanguage() &&
                Language.SwitchLanguage(LanguageToCode[popup.value]))
            {
                AppStateEx.ToActive(AppStateSwitcher.LobbyState);
            }
        }


        protected override void ClearBeforeDespawn()
        {
            base.ClearBeforeDespawn();

            UnRegisterEvents();
            LanguageToCode.Clear();
        }

        private void RegisterEvents()
        {
            EventDelegate.Add(popup.onChange, OnLanguageChanged);
        }

        private void UnRegisterEvents()
        {
            EventDelegate.Remove(popup.onChange, OnLanguageChanged);
        }
    }
}
