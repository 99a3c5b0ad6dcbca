/*
 * Settings row that links or unlinks the account with a social network. The click handler is also
 * added to the request button's onClick at initial prepare. It starts a link request when the
 * account is not linked and an unlink request when it is. The button caption follows the model's
 * social-linked event.
 */
using App.Game.Requesting;
using App.Game.Requesting.Requests;
using Fish2.UI.Common.Elements.Tags;
using Fish2.UI.Lobby.Common;
using Fish2.UI.Lobby.Settings.Base;
using UI.Model;
using UnityEngine;
using BelteDex;

namespace Fish2.UI.Lobby.Settings.Concrete
{
    public class UI_SettingsFacebook : UI_SettingsItem
    {
        [SerializeField]
        private UI_RequestButton button;

        [SerializeField]
        private UILabel buttonLabel;

        public void OnClickSocialNetworkLinkButton()
        {
            // Before Gizmo is started a click does nothing; it is not queued for later.
            if (Gizmo.IsStarted)
            {
                bool linkState = UI_Model.Account.Stats.IsSocialLinked;
                if (!linkState)
                {
                    button.RequestStartWithArgs<R_FacebookLink>();
                }
                else
                {
                    button.RequestStartWithArgs<R_FacebookUnLink>();
                }
            }
        }

        protected override void InitialPrepare()
        {
            base.InitialPrepare();

            UI_Model.Account.Stats.WhenSocialLinkedChangedEvent += OnSocialNetwokLink;
            EventDelegate.Add(button.Button.onClick, OnClickSocialNetworkLinkButton);
        }

        protected override void ClearBeforeDestroy()
        {
            base.ClearBeforeDestroy();

            UI_Model.Account.Stats.WhenSocialLinkedChangedEvent -= OnSocialNetwokLink;
            EventDelegate.Remove(button.Button.onClick, OnClickSocialNetworkLinkButton);
        }

        /// <summary>
        /// The caption names the action the next click will take: unlink text while linked, link
        /// text otherwise.
        /// </summary>
        private void OnSocialNetwokLink(bool login)
        {
            buttonLabel.text = login
                ? Language.Get("M_SETTINGS_ITEM_SOCIAL_BUTTON_UNLINK")
                : Language.Get("M_SETTINGS_ITEM_SOCIAL_BUTTON_LINK");
        }
    }
}
