/*
 * Settings screen that scrolls its list back to the start each time it opens, after the base open
 * has run.
 */
using Fish2.UI.Common.Elements;
using Fish2.UI.Lobby.Common.Screens;
using UnityEngine;

namespace Fish2.UI.Lobby.Settings
{
    public class UI_SettingsScreen : UI_Screen
    {
        [SerializeField]
        private UIScrollView scrollView;

        protected override void Validate()
        {
            base.Validate();
        }

        protected override void OnOpen(object[] parameters, eElementOpenType openType)
        {
            base.OnOpen(parameters, openType);
            this.scrollView.ResetPosition();

        }
    }
}
