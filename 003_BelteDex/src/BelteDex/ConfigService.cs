/*
 * Fetches the full remote configuration. GetFullConfig builds an empty GetFullConfigRequest and
 * starts a Request on the config endpoint. When that request reaches RequestDone, its parsed
 * response is raised through onGetFullConfigResult. If IsNotAvailable is set, the same event fires
 * at once with a failure response built from Error, and no request is sent.
 */
using System.Collections.Generic;
using MSConfig;

namespace BelteDex
{
    public sealed class ConfigService :ServiceAbstract
    {
        private string activateInviteCodeMethod = "/config/GetFullConfig";

        /// <summary>
        /// Starts with an empty handler so raising it never meets a null delegate.
        /// </summary>
        public event ServiceResponse<GetFullConfigResponse> onGetFullConfigResult = r => {};

        internal ConfigService() {}
        
        public override ServiceAbstract Configurate(Dictionary<string, object> dict = null)
        {
            IsConfigured = true;
            return base.Configurate(dict);
        }
        
        private void GetFullConfigFail( ServiceErrorList.Error error )
        {
            onGetFullConfigResult(ResponseFail<GetFullConfigResponse>( error ));
        }
        
        public void GetFullConfig( string inviteCode, int attempts = 100, float timeLife = 3600)
        {
            if (IsNotAvailable)
            {
                GetFullConfigFail( Error);
                return;
            }

            var d = new GetFullConfigRequest();

            log.d("GetFullConfig", d);
            
            // Defaults of 100 attempts and a time-life of 3600 go straight to the Request.
            Request<GetFullConfigResponse> r = new Request<GetFullConfigResponse>(activateInviteCodeMethod, d,
            GetFullConfigResponse.Parser.ParseFrom , true, attempts, timeLife); RequestAdd(r); r.Start();
        }

        protected override IResponse RequestDone(IRequest request)
        {
            if (request is Request<GetFullConfigResponse>)
            {
                var r = request.GetResponse<GetFullConfigResponse>();
                onGetFullConfigResult(r);
                return r;
            }
            // Requests of any other response type are not handled here and yield null.
            return null;
        }
    }
}
