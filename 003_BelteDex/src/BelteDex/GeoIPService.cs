/*
 * Requests geo data from the geoip endpoint. GetGeoIp sends a GetGeoDataByIPRequest whose Empty
 * field holds a single space, and RequestDone hands the parsed response to onGeoIpResult. When
 * IsNotAvailable is set, the event fires at once with a failure response built from Error, and no
 * request is made.
 */
using System.Collections.Generic;
using RenteRa;

namespace BelteDex
{
    public sealed class GeoIPService :ServiceAbstract
    {
        private string getGeoIpMethod = "/geoip/GetGeoDataByIP";
        
        public event ServiceResponse<GetGeoDataByIPResponse> onGeoIpResult = r => {};

        internal GeoIPService() {}
        
        public override ServiceAbstract Configurate(Dictionary<string, object> dict = null)
        {
            IsConfigured = true;
            return base.Configurate(dict);
        }
        
        private void GetGeoIpFail( ServiceErrorList.Error error )
        {
            onGeoIpResult(ResponseFail<GetGeoDataByIPResponse>( error ));
        }
        
        /// <summary>
        /// Defaults of 3 attempts and a time-life of 30 are passed straight to the Request.
        /// </summary>
        public void GetGeoIp(int attempts = 3, float timeLife = 30)
        {
            if (IsNotAvailable)
            {
                GetGeoIpFail( Error);
                return;
            }

            var data = new GetGeoDataByIPRequest(){Empty = " "};

            log.d("GetGeoIP", data);
            
            Request<GetGeoDataByIPResponse> r = new Request<GetGeoDataByIPResponse>(getGeoIpMethod, data,
            GetGeoDataByIPResponse.Parser.ParseFrom , true, attempts, timeLife); RequestAdd(r); r.Start();
        }

        protected override IResponse RequestDone(IRequest request)
        {
            if (request is Request<GetGeoDataByIPResponse>)
            {
                var r = request.GetResponse<GetGeoDataByIPResponse>();
                if (onGeoIpResult != null) onGeoIpResult(r);
                return r;
            }
            return null;
        }
    }
}
