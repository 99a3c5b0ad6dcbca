using System.Collections.Generic;
using Google.Protobuf;
using MSAuth;
using UnityEngine;

namespace BelteDex
{
	/// <summary>
	/// The Gizmo session. A refresh posts AuthRequest to /auth/Authenticate with the stored device
	/// and Facebook link tokens (none on the first run: the server then makes a user for DeviceID)
	/// and keeps the answer: user id and device token go to TokenData, the session token is held
	/// in memory. Each refresh result goes to onSessionInfoResult and GetSessionInfo; while a valid
	/// session is held, GetSessionInfo subscribers also get it on the next Update, and subscribers
	/// waiting without one start a refresh (after a failure, not before RETRY_DELAY seconds).
	/// Authenticate is a plain request whose answer only goes to onAuthenticateResult; TokenResult
	/// takes such an answer as the session.
	/// </summary>
	public sealed class AuthenticateService : ServiceAbstract, ISessionTokenProvider
	{
		const string authenticateMethod = "/auth/Authenticate";
		const float RETRY_DELAY = 5f;

		public event AuthenticateServiceCallback<ISessionInfo> GetSessionInfo;
		public event AuthenticateServiceCallback<ISessionInfo> onSessionInfoResult = r => {};
		public event ServiceResponse<AuthResponse> onAuthenticateResult = r => {};

		/// <summary>
		/// Set by FacebookService while the session is borrowed by a link flow.
		/// </summary>
		public bool IsLocked { get; set; }
		public TokenData TokenData { get; private set; }
		public string UserID { get { return TokenData.UserID; } }
		public string DeviceToken { get { return TokenData.DeviceToken; } }

		SessionInfo session = new SessionInfo(string.Empty, string.Empty, null);
		// Only the newest session request counts; older answers are dropped.
		int sessionRequestId;
		bool refreshing;
		float refreshTime = -1f;
		float retryTime = -1f;

		internal AuthenticateService()
		{
		}

		public override ServiceAbstract Configurate(Dictionary<string, object> dict = null)
		{
			base.Configurate(dict);
			TokenData = new TokenData(Storage);
			IsConfigured = true;
			return this;
		}

		public void Authenticate(string deviceToken, string facebookLinkToken, int attempts, string facebookToken)
		{
			if (IsNotAvailable) { onAuthenticateResult(ResponseFail<AuthResponse>(Error)); return; }

			var r = new Request<AuthResponse>(authenticateMethod, AuthData(deviceToken, facebookLinkToken, facebookToken),
				AuthResponse.Parser.ParseFrom, false, attempts > 0 ? attempts : 3);
			RequestAdd(r); r.Start();
		}

		/// <summary>
		/// Without force a running refresh is left to finish. resetSessionToken drops the held
		/// session at once, so no one gets it again; a positive delay only schedules the refresh.
		/// </summary>
		public void SessionRefresh(bool force = false, float delaySeconds = -1, bool resetSessionToken = false)
		{
			if (resetSessionToken) session = new SessionInfo(string.Empty, DeviceToken, null);
			if (delaySeconds > 0) { refreshTime = Time.realtimeSinceStartup + delaySeconds; return; }
			if (refreshing && !force) return;

			refreshTime = -1f;
			if (IsNotAvailable) { SessionResult(ResponseFail<AuthResponse>(Error)); return; }

			refreshing = true;
			var r = new SessionRequest(++sessionRequestId, AuthData(TokenData.DeviceToken, TokenData.FacebookLinkToken, string.Empty));
			RequestAdd(r); r.Start();
		}

		/// <summary>
		/// Takes an authentication answer as the session (FacebookService uses it to switch to the
		/// account that owns a Facebook link) and tells the listeners.
		/// </summary>
		public void TokenResult(Response<ITokenResult> response)
		{
			// A running refresh is overtaken.
			sessionRequestId++;
			refreshing = false;

			if (response.Success && response.Data != null && !string.IsNullOrEmpty(response.Data.SessionToken))
			{
				TokenData.Update(response.Data.UserID, response.Data.DeviceToken);
				session = new SessionInfo(response.Data.SessionToken, TokenData.DeviceToken, null);
				retryTime = -1f;
			}
			else
			{
				session = new SessionInfo(string.Empty, TokenData.DeviceToken,
					new ServiceErrorList.Error(response.Error ?? ServiceErrorList.UNEXPEXTED.text, response.Code));
				retryTime = Time.realtimeSinceStartup + RETRY_DELAY;
				log.w("session refresh failed", response);
			}

			onSessionInfoResult(session);
			var listeners = GetSessionInfo;
			if (listeners != null) listeners(session);
		}

		public override void Update()
		{
			base.Update();
			if (IsNotAvailable || refreshing) return;

			float now = Time.realtimeSinceStartup;
			if (refreshTime > -1f && now >= refreshTime) { SessionRefresh(true); return; }

			var listeners = GetSessionInfo;
			if (listeners == null) return;
			if (session.IsValidSessionToken) listeners(session);
			else if (now >= retryTime) SessionRefresh();
		}

		protected override IResponse RequestDone(IRequest request)
		{
			var sessionRequest = request as SessionRequest;
			if (sessionRequest != null)
			{
				var r = request.GetResponse<AuthResponse>();
				if (sessionRequest.Id == sessionRequestId) SessionResult(r);
				return r;
			}

			if (request is Request<AuthResponse>)
			{
				var r = request.GetResponse<AuthResponse>();
				onAuthenticateResult(r);
				return r;
			}

			return null;
		}

		void SessionResult(Response<AuthResponse> response)
		{
			log.d("session", response, response.Data);
			TokenResult(response.ConvertTo<ITokenResult>());
		}

		AuthRequest AuthData(string deviceToken, string facebookLinkToken, string facebookToken)
		{
			var data = new AuthRequest()
			{
				DeviceID = Settings.DeviceId ?? string.Empty,
				DeviceToken = deviceToken ?? string.Empty,
				FacebookLinkToken = facebookLinkToken ?? string.Empty,
				FacebookToken = facebookToken ?? string.Empty,
			};
			if (Settings.DeviceInfo != null) data.DeviceInfo.Add(Settings.DeviceInfo);
			return data;
		}

		/// <summary>
		/// A refresh's request: its own type keeps it apart from Authenticate calls (RequestAdd
		/// replaces equal requests of one type) and marks its answer as a session.
		/// </summary>
		sealed class SessionRequest : Request<AuthResponse>
		{
			public readonly int Id;

			public SessionRequest(int id, IMessage data) : base(authenticateMethod, data, AuthResponse.Parser.ParseFrom, false)
			{
				Id = id;
			}
		}
	}
}
