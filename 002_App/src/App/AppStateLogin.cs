/*
 * Base for login states. It subscribes to the login's kick and queue events and shows each one as
 * a step in the transition view. It unsubscribes on UnLoad, so a state left partway through does
 * not keep its handlers.
 */
using System.Collections;
using System.Collections.Generic;

namespace App
{
    public abstract class AppStateLogin : AppStateAbstract
    {
		protected AppStateLogin(IAppStateTransitionView transitionView) : base(transitionView)
		{
		}

        protected virtual void RegisterEventsLogin()
        {
            GameProtocol.Login.onKickedEvent += OnKickedFromServer;
            GameProtocol.Login.onQueueUpdatedEvent += OnLoginQueueNumber;
        }

        protected virtual void UnRegisterEventsLogin()
        {
            GameProtocol.Login.onKickedEvent -= OnKickedFromServer;
            GameProtocol.Login.onQueueUpdatedEvent -= OnLoginQueueNumber;
        }

        protected virtual void OnKickedFromServer(LoginKickedTypes.LoginKickedType reason)
        {
            view.Step(reason.ToString());
        }

        protected virtual void OnLoginQueueNumber(ulong arg0)
        {
            // The queue number from the event is passed along with the step key.
            view.Step("no_login_queue", arg0);
        }

        public override IEnumerator UnLoad()
        {
            IsDone = null;
            UnRegisterEventsLogin();
            return base.UnLoad();
        }
    }
}
