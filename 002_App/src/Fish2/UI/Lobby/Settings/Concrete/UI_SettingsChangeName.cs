/*
 * Settings row that shows the user name and opens the change-name modal on click. The label is
 * updated only by the account stats name-changed event, which is subscribed from initial prepare
 * until destroy, so the text stays as set until that event fires.
 */
using Fish2.UI.Common.Elements.Tags;
using Fish2.UI.Lobby.Settings.Base;
using UI.Model;
using UnityEngine;

namespace Fish2.UI.Lobby.Settings.Concrete
{
    public class UI_SettingsChangeName : UI_SettingsItem
    {
        [SerializeField]
        private UILabel nameLabel;

        protected override void InitialPrepare()
        {
            base.InitialPrepare();

            RegisterEvents();
        }

        protected override void ClearBeforeDestroy()
        {
            base.ClearBeforeDespawn();

            UnRegisterEvents();
        }

        public void HandleClick()
        {
            UI_TagTree.Open(UI_Tag.ModalChangeName);
        }

        private void RegisterEvents()
        {
            UI_Model.Account.Stats.WhenUserNameChangedEvent += OnUserNameChanged;
        }

        private void OnUserNameChanged(string userName)
        {
            // The label may be unassigned, and the check keeps the handler from touching it then.
            if (nameLabel != null)
            {
                nameLabel.text = userName;
            }
        }

        private void UnRegisterEvents()
        {
            UI_Model.Account.Stats.WhenUserNameChangedEvent -= OnUserNameChanged;
        }
    }
}
