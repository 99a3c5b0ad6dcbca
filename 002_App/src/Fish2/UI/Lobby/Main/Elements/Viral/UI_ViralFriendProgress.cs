/*
 * Keeps this panel visible only while the viral model says the player is not a referral, hiding it
 * as soon as `IsReferral` turns true. The handler is attached in `InitialPrepare` and removed in
 * `ClearBeforeDestroy`.
 */
using Fish2.UI.Common.Elements;
using UI.Model;
using UI.Model.Tasks;
using UnityEngine;
using App.Game.Requesting.Requests;

namespace Fish2.UI.Lobby.Main.Elements.Viral
{
    public class UI_ViralFriendProgress : UI_ElementDepended
    {
        [SerializeField]
        private UIGrid formator;

        protected override void InitialPrepare()
        {
            base.InitialPrepare();
            UI_Model.Viral.IsReferral.WhenChanged += HandlePlayerWasInvitedStatusChanged;
        }

        protected override void ClearBeforeDestroy()
        {
            base.ClearBeforeDestroy();
            UI_Model.Viral.IsReferral.WhenChanged -= HandlePlayerWasInvitedStatusChanged;
        }

        private void HandlePlayerWasInvitedStatusChanged(bool isReferral)
        {
            // Hiding the object does not remove the handler, because that only happens in
            // `ClearBeforeDestroy`. A later false value can therefore show the panel again.
            gameObject.SetActive(!isReferral);
        }
    }
}
