/*
 * Wires one NGUI button to the tag tree's back navigation. The click handler is added in
 * InitialPrepare and removed in ClearBeforeDestroy.
 */
using UI.Common;
using UnityEngine;

using Fish2.UI.Common.Elements.Tags;

namespace Fish2.UI.Lobby.Overlay
{
    public class UI_OverlayBackBtn : UI_Behaviour
    {
        [SerializeField] private UIButton backBtn = null;

        protected override void Validate()
        {
            base.Validate();
        }

        protected override void InitialPrepare()
        {
            base.InitialPrepare();

            EventDelegate.Add(backBtn.onClick, OnBackButtonClick);
        }
        
        protected override void ClearBeforeDestroy()
        {
            base.ClearBeforeDestroy();

            EventDelegate.Remove(backBtn.onClick, OnBackButtonClick);
        }

        private void OnBackButtonClick()
        {
            // UI_TagTree decides where "back" leads; this button holds no navigation state.
            UI_TagTree.GotoBack();
        }
    }
}
