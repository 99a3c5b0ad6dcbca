/*
 * Logs out of the social network in three steps. A successful native logout result starts a server
 * unlink. A successful unlink removes the Facebook credential in Firebase, and the request
 * completes with Success once Firebase answers, whatever its outcome. A failed native result, or a
 * server result other than Success, completes the request with that failure instead.
 */
using App.Net.Social;
using BW;
using UnityEngine;

namespace App.Game.Requesting.Requests
{
    public class R_SocialNetworkLogout : RequestBase
    {
        public R_SocialNetworkLogout() { }        

        public override bool IsSingle
        {
            get
            {
                return true;
            }
        }

        public override void AcceptVisitor(IRequestVisitor visitor)
        {
            visitor.VisitRequest(this);
        }

        public void OnNativeResult(LogoutResult result)
        {
            if (!result.IsCompletedSuccess)
            {
                Complete(eRequestResult.Failure);
                return;
            }

            // The native logout result is passed to the unlink request as it is.
            R_SocialNetworkUnLink UnlinkRequest = Requester.Add<R_SocialNetworkUnLink>(result);
            UnlinkRequest.WhenCompleteEvent += OnServerUnLinkResult;
        }

        public void OnServerUnLinkResult(IRequest request, eRequestResult result)
        {
            request.WhenCompleteEvent -= OnServerUnLinkResult;

            if (result == eRequestResult.Success)
            {
                ICustomYield yieldUnLinkFirebase = AppFirebase.UnLinkFacebook();
                yieldUnLinkFirebase.WhenCompleteEvent += OnFirebaseUnLinkResult;
            }
            else
            {                
                Complete(result);
            }
        }

        public void OnFirebaseUnLinkResult(AppFirebaseStateObserver stateObserver)
        {
            stateObserver.WhenCompleteEvent -= OnFirebaseUnLinkResult;

            Complete(eRequestResult.Success);
        }

    }
}
