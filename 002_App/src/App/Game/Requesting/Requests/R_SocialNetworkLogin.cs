/*
 * Runs a social login as a chain of callbacks. A successful native login result starts a server
 * link request. A successful server link is then matched by linking the Facebook credential in
 * Firebase, and a Firebase failure undoes it with a server unlink. If the server says the social
 * account is already tied to another account, a yes/no dialog offers two ways on. One signs into
 * that other Firebase account and re-logs the app. The other forces the link onto the current
 * account: token refresh, sign-in, unlink, re-login with the saved token, relink, then a forced
 * server link.
 */
using App.Net;
using App.Net.Social;
using BW;
using UnityEngine;

namespace App.Game.Requesting.Requests
{
    public class R_SocialNetworkLogin : RequestBase
    {
        /// <summary>
        /// Firebase auth token of the current account, saved after the refresh in the force-link
        /// path and used later to sign back into that account.
        /// </summary>
        private string FirebaseToken { get; set; }

        public R_SocialNetworkLogin() { }        

        /// <summary>
        /// The native login result is kept so the forced server link can resend the same data with
        /// 1 in place of 0.
        /// </summary>
        public LoginResult LoginResult { get; private set; }
		
		public override float TimeLife 		{ get { return -1f; } }

        public override void AcceptVisitor(IRequestVisitor visitor)
        {
            visitor.VisitRequest(this);
        }

        public override bool IsSingle
        {
            get
            {
                return true;
            }
        }

        public override void Complete(eRequestResult result, params object[] args)
        {
            Debug.LogWarning("[R_SocialnetworkLogin] " + result);
            // On any non-success result a native logout is requested before the base completion.
            // Its outcome is only logged and does not change the result passed on.
            if (result != eRequestResult.Success)
            {
                SocialNetwork.Logout((res) => { Debug.Log("[R_SocialNetworkLogin] is not success. Native logout result " + res.ToString()); });
            }

            base.Complete(result, args);
        }

        /// <summary>
        /// ЛОГИН ЧЕРЕЗ СОЦ СЕТЬ
        ///  - при успешном нативном логине делаем привязку аккаунтов на нашем сервере
        /// </summary>
        public void OnNativeResult(LoginResult result)
        {
            this.LoginResult = result;

            if (!this.LoginResult.IsCompletedSuccess)
            {
                Complete(eRequestResult.Failure);
                return;
            }

            // The first server link sends the native result with 0. The conflict path resends the
            // same result with 1 after the Firebase accounts have been rearranged.
            R_SocialNetworkLink requestLink = Requester.Add<R_SocialNetworkLink>(LoginResult, 0);
            requestLink.WhenCompleteEvent += OnServerLinkResult;
        }

        /// <summary>
        /// Если с сервера пришёл ответ, что соцсеть уже привязана к другому аккаунту, спрашиваем пользователя, как разрешить конфликт.
        /// </summary>
        private void OnServerLinkResult(IRequest request, eRequestResult result)
        {
            R_SocialNetworkLink requestLink = (R_SocialNetworkLink)request;

            // Every handler in this chain detaches itself before doing anything else, so its
            // request or yield does not call the same step again.
            requestLink.WhenCompleteEvent -= OnServerLinkResult;

            if (result == eRequestResult.Failure)
            {
                // A conflict is recognised only when the failure carries exactly three result args
                // and the third is the conflict error code. The first arg then holds the other
                // account's encoded data. Example: a failure with two args, or with another code,
                // falls through and completes with Failure.
                bool conflictErrorExistis = requestLink.ResultArgs == null ? false :
                    requestLink.ResultArgs.Length == 3;

                if (conflictErrorExistis)
                {
                    AccountCommands.ERRORS code = (AccountCommands.ERRORS)requestLink.ResultArgs[2];
                    if (code == AccountCommands.ERRORS.ResSocialNetworkConflict)
                    {
                        OnNetworkSocialLinkConflict(requestLink.ResultArgs[0] as byte[]);
                        return;
                    }
                }
            }

            // When the server link succeeds, the current social token is linked in Firebase. The
            // request completes only after that second link answers.
            if (result == eRequestResult.Success)
            {
                // Если сервер сообщил, что привязка сработала, необходимо забиндить аккаунт firebase по нативу. Если всё Ок - то все в порядке, иначе сносим привязку с сервера.
                ICustomYield yieldLinkFirebase = AppFirebase.LinkWithCredentialFacebook(SocialNetwork.Current.Token);
                yieldLinkFirebase.WhenCompleteEvent += OnFirebaseLinkResult;
            }
            else
            {
                Complete(result);
            }
        }        

        /// <summary>
        /// Если firebase вернул ответ, что привязка прошла ок, можно входить в игру. Иначе - снести привязку на сервере.
        /// </summary>
        private void OnFirebaseLinkResult(AppFirebaseStateObserver stateObserver)
        {
            stateObserver.WhenCompleteEvent -= OnFirebaseLinkResult;

            if (!stateObserver.CompletedSuccess)
            {
                // The Firebase link failed, so the server link just made is removed, using the
                // current social id and player id. The request then fails whatever the unlink
                // returns.
                R_SocialNetworkUnLink unlinkRequest = Requester.Add<R_SocialNetworkUnLink>(new LogoutResult()
                {
                    SocialId = SocialNetwork.Id,
                    IsLogged = false,
                    UserId = SocialNetwork.Player.Id
                });
                unlinkRequest.WhenCompleteEvent += OnServerUnLinkResult;
                return;
            }

            Complete(eRequestResult.Success);
        }

        /// <summary>
        /// Common failure exit for the conflict steps that cannot go on.
        /// </summary>
        private void Break()
        {
            Complete(eRequestResult.Failure);
        }

        private void OnServerUnLinkResult(IRequest request, eRequestResult result)
        {
            Debug.Log("[R_SocialNetworkLogin] OnServerUnLinkResult " + result);
            request.WhenCompleteEvent -= OnServerUnLinkResult;

            Complete(eRequestResult.Failure);
        }

        #region Conflict Scenario

        /// <summary>
        /// The other account's name and max score are read from the bytes only when Facebook is the
        /// current network. Otherwise the dialog shows an empty name and a score of 0.
        /// </summary>
        private void OnNetworkSocialLinkConflict(byte[] res)
        {        
            string linkedUserName = string.Empty;
            uint linkedUserScore = 0;

            if (SocialNetwork.IsFacebook)
            {
                SocialNetworkData.FacebookAccount fbAccount = 
                    SocialNetworkData.FacebookAccount.Parser.ParseFrom(res);
                if (fbAccount != null)
                {
                    linkedUserName = fbAccount.Name;
                    linkedUserScore = fbAccount.MaxScore;
                }
            }

            // The last array element is the answer callback. The dialog reports true, false or
            // null to OnNetworkSocialLinkConflictResolved.
            Fish2.UI.Common.Elements.Tags.UI_TagTree.Open(Fish2.UI.Common.Elements.Tags.UI_Tag.ModalMessageBoxYesNo, new object[]
            {
                Language.Get("COMMON_QUESTION_SOCIAL_RESOLVE_CONFLICT_TITLE"),
                string.Format(Language.Get("COMMON_QUESTION_SOCIAL_RESOLVE_CONFLICT_DESCRIPTION"), linkedUserName, linkedUserScore),
                Language.Get("COMMON_QUESTION_SOCIAL_RESOLVE_CONFLICT_BTN_YES_TEXT"),
                Language.Get("COMMON_QUESTION_SOCIAL_RESOLVE_CONFLICT_BTN_NO_TEXT"),
                new System.Action<bool?>(OnNetworkSocialLinkConflictResolved)
            });
        }

        /// <summary>
        /// Reached only from a true answer. A successful Firebase sign-in with the Facebook token
        /// switches the app to ReLoginState and does not call Complete. A failed sign-in only
        /// detaches this handler.
        /// </summary>
        private void OnFirebaseLoginResult(AppFirebaseStateObserver stateObserver)
        {
            stateObserver.WhenCompleteEvent -= OnFirebaseLoginResult;

            Debug.Log("[R_SocialNetworkLogin] Completed success " + stateObserver.CompletedSuccess);
            if (stateObserver.CompletedSuccess)
            {
                AppStateEx.ToActive(AppStateSwitcher.ReLoginState);
            }
        }

        /// <summary>
        /// false starts the forced-link chain, true signs into the Firebase account tied to the
        /// Facebook token, and null goes to Break.
        /// </summary>
        private void OnNetworkSocialLinkConflictResolved(bool? yes)
        {
            if (yes == false)
            {
                Debug.LogWarning("[R_SocialnetworkLogin] LINK FORCE TO CURRENT ACCOUNT!!!!");

                ICustomYield tokenUpdate = AppFirebase.TokenRefresh();
                tokenUpdate.WhenCompleteEvent += OnFirebaseTokenRefreshResult;
            }
            else
            {
                string socialToken = SocialNetwork.Current.Token;

                if (yes == true)
                {
                    ICustomYield yieldRelogin = AppFirebase.LoginWithCredentialFacebook(socialToken);
                    yieldRelogin.WhenCompleteEvent += OnFirebaseLoginResult;
                }
                else
                {
                    Break();
                }
            }
        }

        private void OnFirebaseTokenRefreshResult(AppFirebaseStateObserver stateObserver)
        {
            Debug.LogWarning("[R_SocialnetworkLogin] OnFirebaseTokenRefreshResult!!!!");

            stateObserver.WhenCompleteEvent -= OnFirebaseTokenRefreshResult;

            // The current account's token is saved before the Facebook sign-in moves Firebase to
            // the conflicting account. FirebaseToken is the way back to the current account in a
            // later step.
            if (stateObserver.CompletedSuccess)
            {
                this.FirebaseToken = AppFirebase.AuthToken;

                // on firebase conflict account signin facebook token
                ICustomYield yieldRelogin = AppFirebase.LoginWithCredentialFacebook(SocialNetwork.Current.Token);
                yieldRelogin.WhenCompleteEvent += OnFirebaseConflictAccountLoginResult;
            }
            else
            {
                Break();
            }
        }

        private void OnFirebaseConflictAccountLoginResult(AppFirebaseStateObserver stateObserver)
        {
            Debug.LogWarning("[R_SocialnetworkLogin] OnFirebaseConflictAccountLoginResult!!!!");

            stateObserver.WhenCompleteEvent -= OnFirebaseConflictAccountLoginResult;

            // With the conflicting account signed in, its Facebook credential is removed so it can
            // be linked to the current account.
            if (stateObserver.CompletedSuccess)
            {
                // on firebase unlink conflict facebook credential 
                ICustomYield yieldUnLinkFacebook = AppFirebase.UnLinkFacebook();
                yieldUnLinkFacebook.WhenCompleteEvent += OnFirebaseConflictAccountUnLinkResult;
            }
            else
            {
                Break();
            }
        }

        private void OnFirebaseConflictAccountUnLinkResult(AppFirebaseStateObserver stateObserver)
        {
            Debug.LogWarning("[R_SocialnetworkLogin] OnFirebaseConflictAccountUnLinkResult!!!!");

            stateObserver.WhenCompleteEvent -= OnFirebaseConflictAccountUnLinkResult;

            // After the unlink, Firebase signs back into the current account with the token saved
            // in FirebaseToken.
            if (stateObserver.CompletedSuccess)
            {
                // on firebase login saved firebase token
                ICustomYield yieldRelogin = AppFirebase.LoginWithCustomToken(this.FirebaseToken);
                yieldRelogin.WhenCompleteEvent += OnFirebaseReLoginResult;
            }
            else
            {
                Break();
            }
        }

        private void OnFirebaseReLoginResult(AppFirebaseStateObserver stateObserver)
        {
            Debug.LogWarning("[R_SocialnetworkLogin] OnFirebaseReLoginResult!!!!");

            stateObserver.WhenCompleteEvent -= OnFirebaseReLoginResult;

            // Once back on the current account, the Facebook credential is linked to it.
            if (stateObserver.CompletedSuccess)
            {
                // on firebase link facebook credential 
                ICustomYield yieldReLinkFacebook = AppFirebase.LinkWithCredentialFacebook(SocialNetwork.Current.Token);
                yieldReLinkFacebook.WhenCompleteEvent += OnFirebaseReLinkResult;
            }
            else
            {
                Break();
            }
        }

        private void OnFirebaseReLinkResult(AppFirebaseStateObserver stateObserver)
        {
            Debug.LogWarning("[R_SocialnetworkLogin] OnFirebaseReLinkResult!!!!");

            stateObserver.WhenCompleteEvent -= OnFirebaseReLinkResult;

            // Final step: the server link is sent again with the stored login result, this time
            // with 1.
            if (stateObserver.CompletedSuccess)
            {
                // on server force link social
                R_SocialNetworkLink requestLink = Requester.Add<R_SocialNetworkLink>(LoginResult, 1);
                requestLink.WhenCompleteEvent += OnServerForceLinkResult;
            }
            else
            {
                Break();
            }
        }

        private void OnServerForceLinkResult(IRequest request, eRequestResult eRequestResult)
        {
            Debug.LogWarning("[R_SocialnetworkLogin] OnServerForceLinkResult!!!! " + eRequestResult);

            request.WhenCompleteEvent -= OnServerForceLinkResult;

            // If the forced server link fails, the Facebook credential is unlinked from Firebase
            // again. The request then fails once that unlink answers, whatever its outcome. A
            // success completes the request and returns to the game.
            if (eRequestResult != eRequestResult.Success)
            {
                // on firebase unlink facebook credential 
                ICustomYield yieldUnLinkFacebook = AppFirebase.UnLinkFacebook();
                yieldUnLinkFacebook.WhenCompleteEvent += OnFirebaseReUnlinkResult;
            }
            else
            {
                // => go back to game
                Complete(eRequestResult.Success);
            }
        }

        private void OnFirebaseReUnlinkResult(AppFirebaseStateObserver stateObserver)
        {
            Debug.LogWarning("[R_SocialnetworkLogin] OnFirebaseReUnlinkResult!!!! ");

            stateObserver.WhenCompleteEvent -= OnFirebaseReUnlinkResult;

            Break();
        }
        #endregion        
    }
}
