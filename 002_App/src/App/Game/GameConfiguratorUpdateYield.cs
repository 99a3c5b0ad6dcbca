/*
 * Wraps one R_GetConfigs request in a Unity yield instruction so a coroutine can wait on a
 * configuration update. Start issues the request and subscribes OnRequestCompleted, and that
 * handler either marks failure or asks the GameConfigurator to update client data. Completed is
 * null while running, then false on failure or whatever Complete sets, and keepWaiting reads only
 * that value.
 */
using UnityEngine;
using System;

namespace App.Game
{
    using Requesting;
    using Requesting.Requests;

    public class GameConfiguratorUpdateYield : CustomYieldInstruction, ICustomYield
    {
        public event Action onCompleted = () => { };
        public event Action onStart = () => { };
        public bool? Completed { get; set; }
        private R_GetConfigs request;
        public override bool keepWaiting
        {
            get { return Completed == null; }
        }

        public GameConfiguratorUpdateYield()
        {

        }
        public bool CompletedSuccess
        {
            get { const bool t = true; return Completed == t; }
        }
        public ICustomYield Start()
        {
            if (request == null)
            {
                onStart();
                Completed = null;
                request = Requester.Add<R_GetConfigs>(false);
                request.WhenCompleteEvent += OnRequestCompleted;
            }
            return this;
        }
        private void OnRequestCompleted(IRequest irequest, eRequestResult requestResult)
        {
            // Ignores a completion that arrives after Complete or an earlier call has already
            // cleared the request.
            if (request == null)
                return;
            request.WhenCompleteEvent -= OnRequestCompleted;
            var waitingCount = request.WaitingCount;
            request = null;
            // On success with a positive WaitingCount nothing is set, so Completed stays null and
            // the coroutine keeps waiting until Complete is called.
            if (requestResult != eRequestResult.Success || waitingCount < 0)
                Completed = false;
            else
            {
                if (waitingCount == 0)
                    ScriptableSingleton<GameConfigurator>.Instance.ClientDataUpdate();
            }
        }
        public void Complete(bool wasError)
        {
            onCompleted();
            request = null;
            Completed = !wasError;
        }
    }
}
