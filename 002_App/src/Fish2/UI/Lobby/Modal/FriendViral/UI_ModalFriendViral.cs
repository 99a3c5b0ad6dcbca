/*
 * Modal where the player enters a friend's invite code. Submit uppercases the input and checks it
 * locally. If the code passes, it starts an activation request tied to the submit button;
 * otherwise the invalid label shows for three seconds. A successful request marks the referral and
 * closes the modal, while a reply flagged NotValid shows the label again.
 */
using System;
using System.Text.RegularExpressions;

using UnityEngine;

using UI.Model;

using App.Game.Requesting;
using App.Game.Requesting.Requests;

using Fish2.UI.Common;
using Fish2.UI.Common.Elements;
using Fish2.UI.Lobby.Common;

namespace Fish2.UI.Lobby.Modal.FriendViral {
    public class UI_ModalFriendViral : UI_Modal {
        [SerializeField]
        private UIInput input;
        [SerializeField]
        private UILabel invalidLabel;
        [SerializeField]
        private UI_RequestButton buttonSubmit;

        /// <summary>
        /// Current activation request; UnRegisterEvents drops it when the modal closes.
        /// </summary>
        RequestBase Request { get; set; }

        #region lifecycle
        protected override void Awake() {
            base.Awake();
        }

        protected override void OnInit() {
            base.OnInit();
        }

        protected override void OnOpen(object[] parameters, eElementOpenType openType) {
            base.OnOpen(parameters, openType);
            // Cancels a hide still scheduled from an earlier open before hiding the label.
            CancelInvoke();
            StatusInvalidCodeHide();
        }

        protected override void OnClose(bool isSaveState) {
            base.OnClose(isSaveState);
            UnRegisterEvents();
        }

        #endregion
        /// <summary>
        /// Accepts exactly six characters of A-Z or 0-9 that differ from the player's own code:
        /// 'AB12CD' passes, while 'AB-12C' and any five-character code fail.
        /// </summary>
        bool IsValidCode(String code, string exist) {
            if (String.IsNullOrEmpty(code) || code.Length != 6) {
                return false;
            }
            if (exist == code) { return false; }

            Regex rg = new Regex("^[A-Z0-9]+$");
            return rg.IsMatch(code);
        }

        void Submit(String code) {
            StatusInvalidCodeHide();
            code = code.ToUpper();
            if (IsValidCode(code, (string)UI_Model.Viral.InviteCode )) {
                Request = RequesterEx.RequestStartWithArgs<R_ActivateInviteCode>(buttonSubmit, code);
                Request.WhenCompleteEvent += OnRequestCompleted;
                return;
            } else {
                StatusInvalidCodeShow();
            }
        }

        void StatusInvalidCodeShow() {
            // Restarts the three-second timer, so repeated failures keep the label visible.
            CancelInvoke();
            invalidLabel.enabled = true;
            // Invoke looks the method up by name, so renaming StatusInvalidCodeHide stops the
            // hide.
            Invoke("StatusInvalidCodeHide", 3f );
        }

        void StatusInvalidCodeHide() {
            invalidLabel.enabled = false;
        }
        //! Вызывается из EventDelegate
        public void HandleUserFriendCodeSubmit() {
            Submit(input.value);
        }
        //! Вызывается из EventDelegate
        public void HandleUserDoneClick() {
            Submit(input.value);
        }

        void UnRegisterEvents() {
            if (Request != null) {
                Request.WhenCompleteEvent -= OnRequestCompleted;
                Request = null;
            }
        }

        void OnRequestCompleted(IRequest request, eRequestResult result) {
            Debug.Log("[UI_ModalFriendViral] OnRequestCompleted " + result);
            // Keeps the Request reference; UnRegisterEvents clears it when the modal closes.
            Request.WhenCompleteEvent -= OnRequestCompleted;
            if (result == eRequestResult.Success) {
                UI_Model.Viral.SetReferalSuccess();
                Close(false);
            } else if (((R_ActivateInviteCode)request).NotValid) {
                StatusInvalidCodeShow();
            }
        }
    }

}
