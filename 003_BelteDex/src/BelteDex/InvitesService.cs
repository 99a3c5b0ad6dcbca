/*
 * Sends an invite-code activation to the server and reports the outcome through one event.
 * ActivateInviteCode either fails at once with the service's availability error, or builds a
 * protobuf request, registers it with the base class and starts it. The base Update later polls
 * that request and, once it is done, calls RequestDone, which forwards the parsed response to the
 * same event.
 */
using System.Collections.Generic;
using MSInvites;

namespace BelteDex
{
	public sealed class InvitesService : ServiceAbstract 
	{
		private string activateInviteCodeUrl = "/invites/ActivateInviteCode";

		/// <summary>
		/// Starts with an empty handler, so it can be raised without a null check even when nobody
		/// has subscribed.
		/// </summary>
		public event ServiceResponse<ActivateInviteCodeResponse> onActivateInviteCodeResult = (r) => {};

		internal InvitesService()
		{
			
		}

		public override ServiceAbstract Configurate(Dictionary<string, object> dict = null)
		{
			IsConfigured = true;
			return base.Configurate(dict);
		}

		void ActivateInviteCodeFail(ServiceErrorList.Error error)
		{
			onActivateInviteCodeResult(ResponseFail<ActivateInviteCodeResponse>(error));
			return;
		}

		/// <summary>
		/// attempts caps the number of sends and timeLife is the deadline in seconds from now; both
		/// go to Request unchanged.
		/// </summary>
		public void ActivateInviteCode(string inviteCode, int attempts = 3, float timeLife = 30)
		{
			if (IsNotAvailable)
			{
				ActivateInviteCodeFail(Error);
				return;
			}

			ActivateInviteCodeRequest req = new ActivateInviteCodeRequest()
			{
				InviteCode = inviteCode,
			};

			log.d("ActivateInviteCode", req);

			Request<ActivateInviteCodeResponse> r = new Request<ActivateInviteCodeResponse>(activateInviteCodeUrl, req, ActivateInviteCodeResponse.Parser.ParseFrom, true, attempts, timeLife);
			RequestAdd(r);
			r.Start();
		}

		protected override IResponse RequestDone(IRequest request)
		{
			if (request is Request<ActivateInviteCodeResponse>)
			{
				Response<ActivateInviteCodeResponse> res = request.GetResponse<ActivateInviteCodeResponse>();

				if (onActivateInviteCodeResult != null)
				{
					onActivateInviteCodeResult(res);
				}

				return res;
			}

			return null;
		}
	}
}
