/*
 * Runs three Facebook account operations against the auth endpoints: looking up the user tied to a
 * Facebook token, linking it to the current user, and unlinking it. Only one operation runs at a
 * time. Each public call sets IsLocked, parks the caller's callback in a private event and
 * subscribes an internal handler to the matching response event. RequestDone routes each request
 * by its response type into that event. The handler then unsubscribes itself, clears the lock and
 * invokes the callback once before dropping it.
 */
using System.Collections.Generic;
using MSAuth;
namespace BelteDex {
	public sealed class FacebookService : ServiceAbstract
	{
		const string facebookLinkMethod 			= "/auth/LinkFacebook";
		const string facebookUnLinkMethod 			= "/auth/UnlinkFacebook";
		const string facebookGetInfoMethod 	 		= "/auth/GetFacebookInfo";

		/// <summary>
		/// Caller callbacks for the operation in progress; each is set to null after the operation
		/// completes, so it fires once.
		/// </summary>
		private event FacebookServiceCallback<LinkFacebookResult> onLink;
		private event FacebookServiceCallback<UnlinkFacebookResult> onUnlink;
		private event FacebookServiceCallback<UserInfoFacebookResult> onUserInfo;

		/// <summary>
		/// Internal response events fed by RequestDone; the empty default handlers keep them from
		/// being null when raised with no subscriber.
		/// </summary>
		private event ServiceResponse<LinkFacebookResponse> onLinkResponse = r => {};
		private event ServiceResponse<UnlinkFacebookResponse> onUnLinkResponse = r => {};
		private event ServiceResponse<GetFacebookInfoResponse> onGetInfoResponse = r => {};

		/// <summary>
		/// Link state carried across the asynchronous steps of one link chain: the Facebook token,
		/// whether to force, the retry settings and the device token of the account that started
		/// it.
		/// </summary>
		private string facebookNativeToken = "";

		private Response<LinkFacebookResponse> responseLink;

		private string currentDeviceToken = "";
		private bool forceLink = false;

		private int attemptsLink = 3;
		private float timeLifeLink = 60;

		/// <summary>
		/// Set by every public operation and cleared when it completes; a call made while it is set
		/// is rejected with FB_SERVICE_LOCKED_ERROR (-201).
		/// </summary>
		bool IsLocked{ get; set; }

		internal FacebookService()
		{
		}

		public override ServiceAbstract Configurate(Dictionary<string, object> dict = null)
		{
			base.Configurate(dict);
			IsConfigured = true;
			return this;
		}

		public void GetInfo(string facebookToken, FacebookServiceCallback<UserInfoFacebookResult> callback)
		{
			if (IsNotAvailable) { GetInfoRejected(ServiceErrorList.FB_SERVICE_UNVAILABLE_ERROR, callback); return; }
			if (IsLocked) { GetInfoRejected(ServiceErrorList.FB_SERVICE_LOCKED_ERROR, callback); return; }
			IsLocked = true;
			onUserInfo += callback;
			// onGetInfoResponse is shared with the link availability check; because Link also
			// takes the lock, only one of the two handlers is subscribed at a time.
			onGetInfoResponse += OnGetInfoResponse;
			GetInfoRequest(facebookToken);
		}



		void GetInfoRequest(string facebookToken, string sessionToken = "", int attempts = 3, float timeLife = 15)
		{
			var data = new GetFacebookInfoRequest()
			{
				FacebookToken = facebookToken
			};
			
			log.d("GetFacebookInfo postData: ", data);
			
			var r = new Request<GetFacebookInfoResponse>(facebookGetInfoMethod, data,
			          GetFacebookInfoResponse.Parser.ParseFrom, true, attempts, timeLife, sessionToken);
			RequestAdd(r); r.Start();

		}

		void OnGetInfoResponse(Response<GetFacebookInfoResponse> response)
		{
			log.d ("OnGetInfoResponseReady");
			
			onGetInfoResponse -= OnGetInfoResponse;
		
			IsLocked = false;
		
			// Exceptions thrown by callbacks are logged and swallowed, and the finally block drops
			// every callback so the next operation starts with none.
			try
			{
				if (onUserInfo != null)
				{
					// A missing Data yields a null UserId, while the rejection path passes an
					// empty string.
					string userId = (response.Data != null) ? response.Data.UserID : null;
					var result = new UserInfoFacebookResult(response.Success, (int)response.Code, userId);
					onUserInfo(result);
				}
			}
			catch
			{
				log.e("OnGetInfoFinish subscribers have errors!");
			}
			finally
			{
				onUserInfo = null;
			}
		}

		private void GetInfoRejected(ServiceErrorList.Error error, FacebookServiceCallback<UserInfoFacebookResult> callback)
		{
			if (callback != null) callback(new UserInfoFacebookResult(false, (int)error.code, ""));
		}
		//'-------------------------------[ FB_LINK ]-------------------------------'//


		public void Link(string facebookToken, bool force, FacebookServiceCallback<LinkFacebookResult> callback, int attempts = 3, float timeLife = 45)
		{
			if (IsNotAvailable) { LinkRejected(ServiceErrorList.FB_SERVICE_UNVAILABLE_ERROR, callback); return; }
			if (IsLocked) { LinkRejected(ServiceErrorList.FB_SERVICE_LOCKED_ERROR, callback); return; }
			
			IsLocked = true;
			onLink += callback;
			
			attemptsLink = attempts;
			timeLifeLink = timeLife;
			facebookNativeToken = facebookToken;
			forceLink = force;
			
			
			// A link begins by looking up who owns this Facebook token; OnLinkCheckAvailability
			// decides the next step.
			onGetInfoResponse += OnLinkCheckAvailability;
			GetInfoRequest(facebookToken);
		}

		/// <summary>
		/// Branches on the lookup code. A code of 1 means no owner, so it links directly. A code of
		/// 200 compares the owner with Gizmo.Auth.UserID. Any other code ends the link with error
		/// -100.
		/// </summary>
		void OnLinkCheckAvailability(Response<GetFacebookInfoResponse> result)
		{
			log.d ("OnLinkCheckAvailabilityResult!");

			onGetInfoResponse -= OnLinkCheckAvailability;

			// Not Found
			if(result.Code == 1){
			
				log.d("user not found. it is ok!");
			
				//For authorized user only
				onLinkResponse += OnLink;
				LinkRequest(facebookNativeToken,"", attemptsLink, timeLifeLink);
			}
			else if(result.Code == 200){
			
			
				log.wf("current user id {0} another userid {1}", Gizmo.Auth.UserID, result.Data.UserID);
			
				if(Gizmo.Auth.UserID != result.Data.UserID){
					log.d("facebook account linked with another user. it is not ok.", result.Data.UserID);
					// Saved so the forced path can authenticate back into this account after
					// unlinking the other one.
					currentDeviceToken = Gizmo.Auth.DeviceToken;
				
					if(forceLink){
						Gizmo.Auth.onAuthenticateResult += OnLinkForceReAuthOtherAccount;
					}else{
						Gizmo.Auth.onAuthenticateResult += OnLinkReAuthOtherAccount;
					}
					// Authenticates with only the Facebook token; the chosen handler receives the
					// result for the account that owns it.
					Gizmo.Auth.Authenticate("", "", -1, facebookNativeToken);

				}else{
					log.d("current user has already linked with this facebook account");
					// Already linked to this user: the server's LinkToken is reported as a
					// successful link without sending a link request.
					var cusomtSuccesResponse = new Response<LinkFacebookResponse>() {
						Success = true,
						Code = 200,
						Data= new LinkFacebookResponse(){
							FacebookLinkToken = result.Data.LinkToken
						}
					};
					
					OnLinkResponse(cusomtSuccesResponse, false);
				}
			}else{
				LinkCustomError(ServiceErrorList.FB_LINK_CHECK_AVAILABILITY_UNEXPEXTED, false);
			}
		}

		void LinkRequest(string facebookToken, string imageUrl = "", int attempts = 3, float timeLife = 15, string sessionToken = "")
		{
			var data = new LinkFacebookRequest()
			{
				FacebookToken = facebookToken,
				ImageURL = imageUrl
			};
			
			log.d("LinkFacebook", data);
			
			var r = new Request<LinkFacebookResponse>(facebookLinkMethod, data,
			                                         LinkFacebookResponse.Parser.ParseFrom, true, attempts, timeLife, sessionToken);
			RequestAdd(r); r.Start();
		}

		void OnLink(Response<LinkFacebookResponse> response)
		{
			log.d ("OnLinkResult!");

			onLinkResponse -= OnLink;

			if(response.Success) {
				OnLinkResponse(response, false);
			}else{
				//user or ody do not exist or bad facebook token
				LinkCustomError(ServiceErrorList.FB_LINK_USER_NOT_FOUND_ERROR, false);
			}
		}

		/// <summary>
		/// Non-forced conflict: on success, the owning account's tokens are applied through
		/// TokenResult and its link token is reported as a success. On failure, the link ends with
		/// -101 and the session is refreshed.
		/// </summary>
		void OnLinkReAuthOtherAccount(Response<AuthResponse> response)
		{
			log.d ("OnLinkReAuthOtherAccount!");

			Gizmo.Auth.onAuthenticateResult -=  OnLinkReAuthOtherAccount;

			if(response.Success) {
				Gizmo.Auth.TokenResult(response.ConvertTo<ITokenResult>());

				var cusomtSuccesResponse = new Response<LinkFacebookResponse>() {
					Success = true,
					Code = 200,
					Data= new LinkFacebookResponse(){
						FacebookLinkToken = response.Data.LinkToken
					}
				};

				OnLinkResponse(cusomtSuccesResponse, false);
			}else { //user or ody do not exist or bad facebook token
				LinkCustomError(ServiceErrorList.FB_LINK_RE_AUTH_ERROR, true);
			}
		}

		/// <summary>
		/// Forced conflict, step one: with the owning account authenticated, its session token is
		/// used to unlink Facebook from it; failure reports -102.
		/// </summary>
		void OnLinkForceReAuthOtherAccount(Response<AuthResponse> response)
		{
			log.d ("OnLinkForceReAuthOtherAccountResult!");

			Gizmo.Auth.onAuthenticateResult -=  OnLinkForceReAuthOtherAccount;

			if(response.Success) {
				// Locking Auth stops Gizmo.OnSessionTokenResult from fetching a profile while the
				// other account's session is in use; the unlink handler releases it.
				Gizmo.Auth.IsLocked = true;
				this.onUnLinkResponse += OnLinkForceReAuthOtherAccountUnLink;
				UnLinkRequest(response.Data.SessionToken);
			}else { //user or ody do not exist or bad facebook token
				LinkCustomError(ServiceErrorList.FB_LINK_FORCE_RE_AUTH_ERROR, true);
			}
		}

		/// <summary>
		/// Step two: after the unlink, authenticate again with the saved device token of the
		/// original account. The lock on Auth is released whatever the outcome, and failure reports
		/// -103.
		/// </summary>
		void OnLinkForceReAuthOtherAccountUnLink(Response<UnlinkFacebookResponse> response)
		{
			log.d ("OnLinkForceReAuthOtherAccountUnLinkResult!");

			Gizmo.Auth.IsLocked = false;
			this.onUnLinkResponse -= OnLinkForceReAuthOtherAccountUnLink;

			if(response.Success) {
				Gizmo.Auth.onAuthenticateResult += OnLinkForceReAuthCurrentAccount;
				Gizmo.Auth.Authenticate(currentDeviceToken, "", -1, "");
			}else{
				LinkCustomError(ServiceErrorList.FB_LINK_FORCE_RE_AUTH_OTHER_ACCOUNT_UNLINK_ERROR, true);
			}
		}

		/// <summary>
		/// Step three: back on the original account, send the link request itself, which
		/// OnLinkForce handles; failure reports -104.
		/// </summary>
		void OnLinkForceReAuthCurrentAccount(Response<AuthResponse> response){
			log.d ("OnLinkForceReAuthCurrentAccountResult!");

			Gizmo.Auth.onAuthenticateResult -=  OnLinkForceReAuthCurrentAccount;
			
			if (response.Success) {
				onLinkResponse += OnLinkForce;
				LinkRequest(facebookNativeToken, "", attemptsLink, timeLifeLink);
			} else {
				LinkCustomError(ServiceErrorList.FB_LINK_FORCE_RE_AUTH_CURRENT_ACCOUNT_LINK_ERROR, true);
			}
		}

		/// <summary>
		/// Last step of the forced chain; a failed link reports -105.
		/// </summary>
		void OnLinkForce(Response<LinkFacebookResponse> response){
			log.d ("OnLinkForceResult!");

			onLinkResponse -= OnLinkForce;

			if (response.Success) {
				OnLinkResponse(response, false);
			} else {
				LinkCustomError(ServiceErrorList.FB_LINK_FORCE_ERROR, false);
			}
		}


		/// <summary>
		/// Single exit for every link outcome, whether real or built by LinkCustomError. Success
		/// stores the new link token in Gizmo.Auth.TokenData and failure resets it. Then the lock
		/// is released, the callback receives success and code, the link state is cleared, and the
		/// session is refreshed if updateSession is true.
		/// </summary>
		void OnLinkResponse (Response<LinkFacebookResponse> response, bool updateSession)
		{
			
			log.d ("LinkResponseReady");
			responseLink = response;
			
			
			if(responseLink.Success) {
				log.d("facebook link token was updated!\n", responseLink.Data.FacebookLinkToken);
				Gizmo.Auth.TokenData.UpdateFacebookLinkToken(responseLink.Data.FacebookLinkToken);
			}
			else{
				log.w("facebook link token was resetet!");
				Gizmo.Auth.TokenData.ResetFacebookLinkToken();
			}
			
			IsLocked = false;
			
			try
			{
				if (onLink != null) {
					onLink(new LinkFacebookResult(responseLink.Success, (int)response.Code));
				}
			}
			catch
			{
				log.e( "OnLinkFinish subscribers have errors!");
			}
			finally
			{
				onLink = null;
			}
					
			responseLink = null;
			this.currentDeviceToken = null;
			
			if(updateSession) Gizmo.Auth.SessionRefresh(true);
		}

		/// <summary>
		/// Wraps an error entry in a failed response whose Code is the entry's code. For example,
		/// FB_LINK_RE_AUTH_ERROR with true gives the callback ErrorCode -101, resets the link token
		/// and refreshes the session.
		/// </summary>
		void LinkCustomError(ServiceErrorList.Error error, bool updateSession)
		{
			log.e("LinkCustomError!", error);

			var customErrorResponse = new Response<LinkFacebookResponse>() {
				Success = false,
				Error = error.text,
				Code = error.code,
				Data= new LinkFacebookResponse()
			};
			
			OnLinkResponse(customErrorResponse, updateSession);
		}

		/// <summary>
		/// Unlike the other rejections, this one also resets the stored link token, even though no
		/// request was sent.
		/// </summary>
		private void LinkRejected(ServiceErrorList.Error error, FacebookServiceCallback<LinkFacebookResult> callback)
		{
			log.e("LinkCustomError!", error);
			Gizmo.Auth.TokenData.ResetFacebookLinkToken();
			if (callback != null) callback(new LinkFacebookResult(false, (int)error.code));
		}

		//'-------------------------------[ FB_UNLINK ]-------------------------------'//

		public void UnLink(FacebookServiceCallback<UnlinkFacebookResult> callback)
		{
			if (IsNotAvailable) { UnLinkRejected(ServiceErrorList.FB_SERVICE_UNVAILABLE_ERROR, callback); return; }
			if (IsLocked) { UnLinkRejected(ServiceErrorList.FB_SERVICE_LOCKED_ERROR, callback); return; }
			
			IsLocked = true;
			onUnlink += callback;
			onUnLinkResponse += OnUnLinkResponse;
			
			UnLinkRequest();
		}

		private void UnLinkRejected(ServiceErrorList.Error error, FacebookServiceCallback<UnlinkFacebookResult> callback)
		{
			if (callback != null) callback(new UnlinkFacebookResult(false, (int)error.code));
		}

		UnlinkFacebookResponse UnLinkResponseParser(byte[] bytes)
		{
			return UnlinkFacebookResponse.Parser.ParseFrom(bytes);
		}

		/// <summary>
		/// An empty sessionToken is the normal case; the forced link passes the other account's
		/// session token here.
		/// </summary>
		void UnLinkRequest(string sessionToken = "", int attempts = 3, float timeLife = 15)
		{
			var data = new UnlinkFacebookRequest(){Empty = " "};
			log.d("UnLinkRequest ");

			Request<UnlinkFacebookResponse> r = new Request<UnlinkFacebookResponse>(facebookUnLinkMethod, data,
			          UnLinkResponseParser, true, attempts, timeLife, sessionToken);
			RequestAdd(r); r.Start();
		}

		void OnUnLinkResponse(Response<UnlinkFacebookResponse> response)
		{
			log.d ("OnUnLinkFinish");
			
			onUnLinkResponse		-= OnUnLinkResponse;

			// The stored link token is reset only on success, but the session is refreshed after
			// every unlink response.
			if (response.Success) {
				Gizmo.Auth.TokenData.ResetFacebookLinkToken();
			}

			IsLocked = false;

			try
			{
				if (onUnlink != null) {
					onUnlink(new UnlinkFacebookResult(response.Success, (int)response.Code));
				}
			}
			catch
			{
				log.e( "OnUnLinkFinish subscribers have errors!");
			}
			finally
			{
				onUnlink = null;
			}
			
			Gizmo.Auth.SessionRefresh(true);
		}

		/// <summary>
		/// Dispatches on the request's response type to the matching internal event and returns the
		/// parsed response; any other type gives null.
		/// </summary>
		protected override IResponse RequestDone(IRequest request)
		{
			if (request is Request<LinkFacebookResponse>)
			{
				var r = request.GetResponse<LinkFacebookResponse>();
				onLinkResponse(r);
				return r;
			}
			
			if (request is Request<UnlinkFacebookResponse>)
			{
				var r = request.GetResponse<UnlinkFacebookResponse>();
				onUnLinkResponse(r);
				return r;
			}

			if (request is Request<GetFacebookInfoResponse>){
				var r = request.GetResponse<GetFacebookInfoResponse>();
				onGetInfoResponse(r);
				return r;
			}
			
			return null;
		}
	}
}
