/*
 * Wraps the profile endpoints: fetching the profile and changing name, language, region and
 * rating. Every public call follows the same path. It fails at once through its result event when
 * the service is not usable; otherwise it builds a protobuf request, registers it with the base
 * class and starts it. When the base Update finds a request done, RequestDone picks a branch by
 * the request's response type and raises the matching event. A GetProfile response with a body
 * also caches its PData, and storing a non-null value notifies the PData subscribers.
 */
using System.Collections.Generic;

using MSProfiles;
using MSConfigCommmon;
using TelteVio;

namespace BelteDex
{
    /// <summary>
    /// Callback shape for the PData change notifications; T must be a reference type.
    /// </summary>
    public delegate void ProfileServiceCallback<T>(T res) where T : class;

    public sealed class ProfileService : ServiceAbstract 
    {
        /// <summary>
        /// Internal backing event for PData changes; the empty handler lets it be raised without a
        /// null check.
        /// </summary>
        internal event ProfileServiceCallback<TelteVio.PData> onPDataChanged = (pdata) => {};

        private TelteVio.PData pdata;
        /// <summary>
        /// Setting a non-null value raises onPDataChanged; assigning null clears the cache without
        /// notifying anyone.
        /// </summary>
        private TelteVio.PData PData
        {
            get
            {
                return pdata;
            }

            set
            {
                pdata = value;
                if (pdata != null)
                {
                    onPDataChanged(pdata);
                }
            }
        }

        /// <summary>
        /// Public subscription point for PData. A subscriber added after a profile has loaded is
        /// called right away with the cached value, so it need not wait for the next GetProfile.
        /// </summary>
        public event ProfileServiceCallback<TelteVio.PData> WhenPDataChanged
        {
            add
            {
                onPDataChanged += value;
                if (PData != null)
                {
                    // This raises the whole event, so every earlier subscriber also receives the
                    // cached PData again, not only the one just added.
                    onPDataChanged(PData);
                }
            }
            remove
            {
                onPDataChanged -= value;
            }
        }

        /// <summary>
        /// Only code in the same assembly can subscribe; outside callers observe the profile
        /// through WhenPDataChanged.
        /// </summary>
        internal event ServiceResponse<GetProfileResponse> onProfileResult = (r) => { };

        public event ServiceResponse<ChangeNameResponse> onChangeNameResult = (r) => { };
        public event ServiceResponse<ChangeLanguageResponse> onChangeLanguageResult = (r) => { };
        public event ServiceResponse<ChangeRegionResponse> onChangeRegionResult = (r) => { };
        public event ServiceResponse<SetRatingResponse> onSetRatingResult = (r) => { };


        /// <summary>
        /// Paths appended to Settings.ServerAddress by Request to form each full URL.
        /// </summary>
        private string getProfileMethod      = "/profiles/GetProfile";
        private string changeNameMethod      = "/profiles/ChangeName";
        private string changeLanguageMethod  = "/profiles/ChangeLanguage";
        private string changeRegionMethod    = "/profiles/ChangeRegion";
        private string setRatingMethod       = "/profiles/SetRating";

        internal ProfileService()
        {
            
        }

        public override ServiceAbstract Configurate(Dictionary<string, object> dict = null)
        {
            base.Configurate(dict);
            IsConfigured = true;

            return this;
        }

        /// <summary>
        /// Each Fail helper delivers a built failure, carrying the service error's code and text,
        /// straight to the result event; no request is created.
        /// </summary>
        void GetProfileFail(ServiceErrorList.Error error)
        {
            onProfileResult(ResponseFail<GetProfileResponse>(error));
            return;
        }

		/// <summary>
		/// The defaults allow up to six sends within one minute.
		/// </summary>
		public void GetProfile(bool refresh = false, int attempts = 6, float timeLife = 60.0f)
        {
            if (IsNotAvailable)
            {
                GetProfileFail(Error);
                return;
            }

            GetProfileRequest req = new GetProfileRequest()
            {
                Empty = " ",
            };

            log.d("GetProfile", req);

            Request<GetProfileResponse> r = new Request<GetProfileResponse>(getProfileMethod, req, GetProfileResponse.Parser.ParseFrom, true, attempts, timeLife);
            RequestAdd(r);
            r.Start();
        }

        /// <summary>
        /// Dispatches on the request's concrete generic type, so each response type maps to exactly
        /// one branch. An unknown type returns null, which the base Update logs as an error.
        /// </summary>
        protected override IResponse RequestDone(IRequest request)
        {
            if (request is Request<GetProfileResponse>)
            {
                Response<GetProfileResponse> response = request.GetResponse<GetProfileResponse>();

				if (onProfileResult != null)
				{
					onProfileResult(response);
					// Failed responses from Request carry null Data, so the cached PData is
					// replaced only when a body was parsed.
					if (response.Data != null)
					{
						// The assignment goes through the PData setter, so change subscribers run
						// after the onProfileResult handlers.
						PData = response.Data.PData;
					}
				}

				return response;
            }
			else if (request is Request<ChangeNameResponse>)
			{
				Response<ChangeNameResponse> response = request.GetResponse<ChangeNameResponse>();

				if (onChangeNameResult != null)
				{
					onChangeNameResult(response);
				}

				return response;
			}
			else if (request is Request<ChangeRegionResponse>)
			{
				Response<ChangeRegionResponse> response = request.GetResponse<ChangeRegionResponse>();

				if (onChangeRegionResult != null)
				{
					onChangeRegionResult(response);
				}

				return response;
			}
			else if (request is Request<ChangeLanguageResponse>)
			{
				Response<ChangeLanguageResponse> response = request.GetResponse<ChangeLanguageResponse>();

				if (onChangeLanguageResult != null)
				{
					onChangeLanguageResult(response);
				}

				return response;
			}
			else if (request is Request<SetRatingResponse>)
			{
				Response<SetRatingResponse> response = request.GetResponse<SetRatingResponse>();

				if (onSetRatingResult != null)
				{
					onSetRatingResult(response);
				}

				return response;
			}

			return null;
        }

		void ChangeNameFail(ServiceErrorList.Error error)
		{
			onChangeNameResult(ResponseFail<ChangeNameResponse>(error));
			return;
		}

		/// <summary>
		/// Name, region, language and rating changes share short defaults: two sends within ten
		/// seconds.
		/// </summary>
		public void ChangeName(string name, int attempts = 2, float timeLife = 10.0f)
		{
			if (IsNotAvailable)
			{
				ChangeNameFail(Error);
				return;
			}

			ChangeNameRequest req = new ChangeNameRequest()
			{ 
				Name = name,
			};

			log.d("ChangeName", req);

			Request<ChangeNameResponse> r = new Request<ChangeNameResponse>(changeNameMethod, req, ChangeNameResponse.Parser.ParseFrom, true, attempts, timeLife);
			RequestAdd(r);
			r.Start();
		}

		void ChangeRegionFail(ServiceErrorList.Error error)
		{
			onChangeRegionResult(ResponseFail<ChangeRegionResponse>(error));
			return;
		}

		public void ChangeRegion(string region, int attempts = 2, float timeLife = 10.0f)
		{
			if (IsNotAvailable)
			{
				ChangeRegionFail(Error);
				return;
			}

			ChangeRegionRequest req = new ChangeRegionRequest()
			{ 
				Region = region,
			};

			log.d("ChangeRegion", req);

			Request<ChangeRegionResponse> r = new Request<ChangeRegionResponse>(changeRegionMethod, req, ChangeRegionResponse.Parser.ParseFrom, true, attempts, timeLife);
			RequestAdd(r);
			r.Start();
		}

		void ChangeLanguageFail(ServiceErrorList.Error error)
		{
			onChangeLanguageResult(ResponseFail<ChangeLanguageResponse>(error));
			return;
		}

		public void ChangeLanguage(string language, int attempts = 2, float timeLife = 10.0f)
		{
			if (IsNotAvailable)
			{
				ChangeLanguageFail(Error);
				return;
			}

			ChangeLanguageRequest req = new ChangeLanguageRequest()
			{ 
				Lang = language,
			};

			log.d("ChangeLanguage", req);

			Request<ChangeLanguageResponse> r = new Request<ChangeLanguageResponse>(changeLanguageMethod, req, ChangeLanguageResponse.Parser.ParseFrom, true, attempts, timeLife);
			RequestAdd(r);
			r.Start();
		}

		void SetRatingFail(ServiceErrorList.Error error)
		{
			onSetRatingResult(ResponseFail<SetRatingResponse>(error));
			return;
		}

		/// <summary>
		/// The rating is sent as given, with no range check on the client.
		/// </summary>
		public void SetRating(uint rating, int attempts = 2, float timeLife = 10.0f)
		{
			if (IsNotAvailable)
			{
				SetRatingFail(Error);
				return;
			}

			SetRatingRequest req = new SetRatingRequest()
			{ 
				Rating = rating,
			};

			log.d("SetRating", req);

			Request<SetRatingResponse> r = new Request<SetRatingResponse>(setRatingMethod, req, SetRatingResponse.Parser.ParseFrom, true, attempts, timeLife);
			RequestAdd(r);
			r.Start();
		}
    }
}
