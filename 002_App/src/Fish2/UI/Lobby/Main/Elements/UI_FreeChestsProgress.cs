/*
 * Drives a row of free-chest icons from one ads button. Each time the button's state changes, the
 * cooldown timer and the "not available" marker are shown or hidden, and the first `Charges`
 * chests are marked as available. While the button waits with cooldown left, `Update` copies the
 * remaining time into the timer every frame. The handler is attached in `InitialPrepare` and
 * removed in `ClearBeforeDestroy`.
 */
using System;
using Fish2.UI.Common.Elements;
using Fish2.UI.Common.Style.Elements;
using Fish2.UI.Lobby.Common.Buttons;
using UnityEngine;

namespace Fish2.UI.Lobby.Main.Elements
{
    public class UI_FreeChestsProgress : UI_ElementDepended
    {
        [SerializeField]
        private ConfigAdsTypes.AdsTypeID guid;

        [SerializeField]
        private UI_AdsButton adsButton;

        [SerializeField]
        private UI_FreeChest[] chests;

        [SerializeField]
        private UI_TimeFormator timeFormator;

        [SerializeField]
        private Transform adsNotAvailable;

        protected override void InitialPrepare()
        {
            base.InitialPrepare();

            adsButton.WhenStateChangedEvent += OnAdsButtonStateChanged;
        }

        protected override void ClearBeforeDestroy()
        {
            base.ClearBeforeDestroy();

            adsButton.WhenStateChangedEvent -= OnAdsButtonStateChanged;
        }

        private void Update()
        {
            // The timer is only synced while waiting with a positive remainder, so once the
            // cooldown reaches zero it keeps the last value it showed.
            if (adsButton.CurrentState == eAdsButtonState.Wait && adsButton.CooldownRemaining > TimeSpan.Zero)
            {
                timeFormator.SyncWithTimeSpan(adsButton.CooldownRemaining);
            }
        }

        private void OnAdsButtonStateChanged(UI_AdsButton button)
        {
            timeFormator.gameObject.SetActive(adsButton.CurrentState == eAdsButtonState.Wait);
            adsNotAvailable.gameObject.SetActive(adsButton.CurrentState == eAdsButtonState.NotAvailable);

            for (int i = 0; i < chests.Length; i++)
            {
                // Chests fill from index 0 up to the charge count. For example, with 3 chests and
                // `Charges` = 2, chests 0 and 1 are available and chest 2 is not.
                chests[i].IsAvailible = i < button.Charges;
            }
        }
    }
}
