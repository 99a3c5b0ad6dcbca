/*
 * Registers the device's push token with the server and reports the result through one event.
 * SetPushToken first checks availability. It then builds a request carrying the token, the device
 * id from Settings and the push type as a number. It hands that request to the base class, which
 * polls it and calls RequestDone when it completes.
 */
using System.Collections.Generic;
using MSNotifications;
using MSConfigCommmon;

namespace BelteDex
{
	public sealed class NotificationsService : ServiceAbstract
    {
        private string setPushTokenMethod = "/notifications/SetPushToken";

		/// <summary>
		/// The empty initial handler lets SetPushTokenFail and RequestDone raise the event with no
		/// subscribers.
		/// </summary>
		public event ServiceResponse<SetPushTokenResponse> onSetPushTokenResult = (r) => {};

		internal NotificationsService()
		{
			
		}

		public override ServiceAbstract Configurate(Dictionary<string, object> dict = null)
		{
			base.Configurate(dict);
			IsConfigured = true;

			return this;
		}

		void SetPushTokenFail(ServiceErrorList.Error error)
		{
			onSetPushTokenResult(ResponseFail<SetPushTokenResponse>(error));
			return;
		}

		/// <summary>
		/// The defaults allow up to 100 sends within an hour, far longer than the other services'
		/// defaults.
		/// </summary>
		public void SetPushToken(string token, NotificationsType pushType, int attempts = 100, float timeLife = 3600.0f)
		{
			if (IsNotAvailable)
			{
				SetPushTokenFail(Error);
				return;
			}

			SetPushTokenRequest req = new SetPushTokenRequest()
			{ 
				PushToken = token,
				DeviceID  = Settings.DeviceId,
				PushType = (uint)pushType,
			};

			log.d("SetPushToken", req);

			// Retries are bounded by the caller's attempts count and timeLife.
			Request<SetPushTokenResponse> r = new Request<SetPushTokenResponse>(setPushTokenMethod, req, SetPushTokenResponse.Parser.ParseFrom, true, attempts, timeLife);
			RequestAdd(r);
			r.Start();
		}

		protected override IResponse RequestDone(IRequest request)
		{
			if (request is Request<SetPushTokenResponse>)
			{
				Response<SetPushTokenResponse> res = request.GetResponse<SetPushTokenResponse>();

				if (onSetPushTokenResult != null)
				{
					onSetPushTokenResult(res);
				}

				return res;
			}

			return null;
		}
	}
}
