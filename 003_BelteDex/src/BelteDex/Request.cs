/*
 * Drives one protobuf POST to the server through an injected web request object, from
 * session-token lookup through retries to a filled Response. The owning service calls Start once
 * and then calls Update repeatedly. Update enforces the deadline and fires delayed restarts. When
 * the transport finishes, Update either schedules a retry through IsRepeat or stores the code,
 * parsed data or error and sets IsDone. Failures along the way end in DoneFail, so a finished
 * request carries a populated response. Dispose releases the transport and the session-info
 * subscription.
 */
using Google.Protobuf;
using UnityEngine;

using System;

namespace BelteDex
{
    class Request<T> : RequestAbstract where T : IMessage
    {
        protected Response<T> response;
        protected Func<byte[], T> parser;

        public int Attempt { get; protected set; }
        public float TimeLife { get; protected set; }

        public sealed override bool IsDone { get; protected set; }
        public sealed override byte[] RawData { get; protected set; }
        public IMessage PostData { get; protected set; }

        protected IWebRequest webRequest;
        protected string methodPath;
        protected bool useSessionToken;
        protected string definedSessionToken;

        protected string url;

        protected ILogger log = new LoggerDefault();
        /// <summary>
        /// The realtimeSinceStartup value at which a delayed Start should fire; -1 means no restart
        /// is pending.
        /// </summary>
        protected float startDelayTime = -1f;

        public override Response<TResponse> GetResponse<TResponse>()
        {
            // The double cast compiles for any TResponse but throws InvalidCastException at run
            // time unless TResponse equals this request's T.
            return (Response<TResponse>)(object)response;
        }

        public Request(string methodPath, IMessage postData, Func<byte[], T> parser, bool useSessionToken = true, int attempts = 3, float timeLife = 30, string definedSessionToken = "")
        {
            webRequest = ProviderWebRequest();

			// Settings.Set must have run first; otherwise ServerAddress is null and the URL is
			// just the method path.
			url = Settings.ServerAddress + methodPath;

			// Turns the relative life into an absolute deadline. For example, timeLife 30 created
			// at realtime 12.5 expires after 42.5. Zero or a negative value disables the deadline.
			TimeLife = timeLife > 0 ? Time.realtimeSinceStartup + timeLife : -1;
			startDelayTime = -1f;

			this.parser = parser;
			this.methodPath = methodPath;
            PostData = postData;
            // Serialized once here; the same bytes are resent on every attempt and compared by
            // RequestAbstract.Equals to detect duplicates.
            RawData = PostData.ToByteArray();
			this.useSessionToken = useSessionToken;
			this.definedSessionToken = definedSessionToken;
			Attempt = attempts;

			// Replaces the field's default logger with a clone of the shared static logger, tagged
			// with this request's type name.
			log = logger.Clone().Configurate(this.GetType().ToString());

            response = new Response<T>();
            // Code stays -1 until a final status is recorded or DoneFail sets it.
            response.Code = -1;
            
        }

        /// <summary>
        /// A positive delay only schedules the start for Update. Otherwise the token source is
        /// chosen in this order: no token, then the explicit token, then the session provider.
        /// Without a provider the request fails immediately.
        /// </summary>
        public override void Start(float delaySeconds = -1f)
        {
            if (delaySeconds > 0)
            {
                startDelayTime = Time.realtimeSinceStartup + delaySeconds;
                log.d("DELAY ", startDelayTime);
                return;
            }

            startDelayTime = -1f;
			log.d("START");

            if (!useSessionToken)
            {
                CreateWebRequest();
                return;
            }

            if (!string.IsNullOrEmpty(definedSessionToken))
            {
                CreateWebRequest(definedSessionToken);
                return;
            }

            if (ProviderSessionToken != null)
            {
                log.d("SESSION INFO WAITING");
                // Sending waits until the provider raises GetSessionInfo. The handler unsubscribes
                // itself, so a later session event cannot trigger a second send.
                ProviderSessionToken.GetSessionInfo += OnSessionTokenResult;
                return;
            }

            DoneFail("PROVIDER_SESSION_TOKEN_IS_NOT_SET");
        }

        private void OnSessionTokenResult(ISessionInfo result)
        {
            log.d("OnSessionToken: " + result.IsValidSessionToken.ToString());
            ProviderSessionToken.GetSessionInfo -= OnSessionTokenResult;

            if (result.IsValidSessionToken)
            {
                CreateWebRequest(result.SessionToken);
            }
            else
            {
                DoneFail("session_token_not_valid");
            }
        }

        private void CreateWebRequest(string token = "")
        {
            // Every actual send consumes one attempt, and IsRepeat checks the remaining count
            // before allowing a retry.
            Attempt -= 1;
            webRequest.Create(url, Settings.RequestHeaders, RawData);
            if (!string.IsNullOrEmpty(token)) webRequest.SetHeader("Authorization", token);
            webRequest.Send();
        }

        public override void Update()
        {
			// The deadline is checked before anything else, so an expired request fails even while
			// a response is pending or a restart is scheduled.
			if (TimeLife > -1 && Time.realtimeSinceStartup > TimeLife)
			{
				TimeLife = -1;
				DoneFail("request time life expired");
				return;
			}

			if (startDelayTime > -1 && Time.realtimeSinceStartup > startDelayTime)
			{
				startDelayTime = -1f;
				Start();
			}

			if (IsDone)
                return;
            
            if (webRequest.IsDone)
            {
                // Any exception from finishing the transport or parsing the body becomes a failed
                // response instead of escaping into the service's Update loop.
                try
                {
                    webRequest.Done();
                    // When a retry was scheduled, the request stays not done and the same
                    // transport object is reused for the next send.
                    if(!IsRepeat(webRequest.Code))
                    {
                        response.Code = webRequest.Code;

                        if (!webRequest.IsError)
                        {
                            // Success stays false for transport errors, so the warning branch
                            // below logs them.
                            response.Data = parser(webRequest.Data);
                            response.Success = true;
                        }
                        else
                            response.Error = webRequest.Error;

                        if (!response.Success)
                        {
                            log.w(response);
                        }
						else
						{
							log.d(response, response.Data);
						}
                            
                        IsDone = true;

                    }
                }
                catch (System.Exception e)
                {
                    DoneFail("done: internal_exception\n " + e.ToString());
                }

            }
        }

        /// <summary>
        /// Retries only while attempts remain. With the default three attempts and repeated 500s,
        /// the sends leave Attempt at 2, 1, then 0, so the third 500 goes back to the caller. Code
        /// 0 retries after 5 s, 500 and 404 after 3 s, 409 at once, and 403 at once after a session
        /// refresh. Codes 200 and 400, and any other code, end the request.
        /// </summary>
        protected bool IsRepeat(long code)
        {
			if (Attempt > 0)
			{
				if (code == 0)
				{
					log.d("CANNOT_CONNECT_TO_DESTINATION_HOST_DATA");
					Repeat(false, 5);
					return true;
				}
				else if (code == ResponseCode.OK)
				{
					return false;
				}
				else if (code == ResponseCode.INVALID_REQUEST)
				{
					return false;
				}
				else if (code == ResponseCode.CONFLICT)
				{
					log.d("CONFLICT");
                    Repeat(false);
					return true;
				}
				else if (code == ResponseCode.SESSION_EXPIRED)
				{
					log.d("SESSION_EXPIRED");
					Repeat(true);
					return true;
				}
                else if (code == ResponseCode.INTERNAL_SERVER_ERROR || code == ResponseCode.RESOURCE_NOT_FOUND)
				{
                    log.d("INTERNAL_SERVER_ERROR");
					Repeat(false, 3.0f);
					return true;
				}
			}

			return false;
		}

        void Repeat(bool refreshToken, float delay = -1)
        {
            log.d("Repeat: ");
            if (refreshToken)
            {
                if (ProviderSessionToken != null)
                {
                    // Refreshes the session before restarting. The restart then waits on
                    // GetSessionInfo again, unless definedSessionToken is set, in which case that
                    // token is reused.
                    ProviderSessionToken.SessionRefresh(false, -1f, true);
                }
                else
                {
                    DoneFail("provider session not valid");
                    return;
                }
            }

            Start(delay);
        }

        /// <summary>
        /// Marks the request done as a failure with null Data; code defaults to -1, which matches
        /// none of the ResponseCode values.
        /// </summary>
        void DoneFail(string error, int code = -1)
        {
            log.e("DoneFail: " + error);
            IsDone = true;
            response.Error = error;
            response.Code = code;
            response.Data = default(T);
            response.Success = false;
        }

        /// <summary>
        /// ServiceAbstract calls this for a replaced duplicate and on its own disposal. It disposes
        /// right away, so the response must not be read afterwards.
        /// </summary>
        public override void Abort()
        {
            log.w("Abort");
            IsDone = true;
            webRequest.Abort();
            Dispose();
        }

        /// <summary>
        /// Clears every reference, including response, so GetResponse returns null after this;
        /// ServiceAbstract reads the response before disposing.
        /// </summary>
        public override void Dispose()
        {
            log.w("Dispose");
            if (webRequest != null)
            {
                webRequest.Dispose();
                webRequest = null;
            }

            if (ProviderSessionToken != null)
            {
                ProviderSessionToken.GetSessionInfo -= OnSessionTokenResult;
            }

            startDelayTime = -1f;
            methodPath = null;
            RawData = null;
            PostData = null;
            useSessionToken = false;
            parser = null;
            response = null;
            
        }
    }
}
