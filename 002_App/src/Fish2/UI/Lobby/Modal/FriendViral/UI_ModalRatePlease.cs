/*
 * Star rating modal. Stars hold zero-based indices, and RequestRate lights every star up to the
 * chosen index. Agreeing reports the one-based rating to the callback from parameters[0]; closing
 * reports 0.
 */
using System;

using Fish2.UI.Common;
using Fish2.UI.Common.Elements;
using UnityEngine;

namespace Fish2.UI.Lobby.Modal.FriendViral {
    public class UI_ModalRatePlease : UI_Modal {
        [SerializeField]
        private UI_RateStar[] stars;
        int currentRate;
        Action<int> onRated;

        protected override void Awake() {
            base.Awake();
            for (int i = 0; i < stars.Length; i++) {
                stars[i].SetIndex(i);
            }
            RequestRate(stars.Length);
        }

        protected override void OnOpen(object[] parameters, eElementOpenType openType) {
            base.OnOpen(parameters, openType);
            onRated = parameters[0] as Action<int>;
            // Each open starts fully lit: with five stars index 4 is set, which reports 5 on
            // agree.
            RequestRate(stars.Length - 1);
        }

        protected override void OnClose(bool isSaveState) {
            base.OnClose(isSaveState);
        }

        public void RequestRate(int rate) {
            currentRate = rate;
            for (int i = 0; i < stars.Length; i++) {
                // A rate of 2 lights stars 0, 1 and 2.
                stars[i].TurnOn(i <= currentRate);
            }
        }

        public void HandleRateAgreeClick() {
            Debug.Log("Rate with: " + currentRate);
            Close(false);
            if (onRated != null) {
                // The index plus one, so the first star reports 1 and 0 stays free for closing.
                onRated(currentRate + 1);
            }
        }

        public override void HandleCloseClick() {
            base.HandleCloseClick();
            if (onRated != null) {
                onRated(0);
            }
        }
    }

}
