using System;
using FyberPlugin;
using UnityEngine;

namespace App
{
    /// <summary>
    /// Rewarded video through Fyber. After Initialize one ad is requested and held; a failed or empty
    /// request is retried from Update after a pause. Each shown ad ends the current transaction id and
    /// requests the next ad.
    /// </summary>
    public class AdsFyber : IAds
    {
        const string APP_ID = "FYBER_APP_ID";
        const float REQUEST_RETRY_SECONDS = 30f;
        const string CLOSE_FINISHED = "CLOSE_FINISHED";

        class AdsRequest : IAdsRequest
        {
            public AdsRequest() { TransactionID = Guid.NewGuid().ToString("N"); }
            public string TransactionID { get; private set; }
            public int Attempts { get; set; }
        }

        private Ad ad;
        private AdsRequest request = new AdsRequest();
        private bool requesting;
        private float requestTime;

        public event AdsDelegate<AdsReadyResult> WhenReadyStateChangedEvent;
        public event AdsDelegate<AdsShowResult> OnShowEndEvent;
        public event AdsDelegate<AdsShowResult> OnShowStartEvent;

        public bool IsInitialized { get; private set; }
        public bool IsReadyToWatching { get { return ad != null; } }
        public bool IsWatching { get; private set; }
        public IAdsRequest Request { get { return request; } }

        public void Configurate()
        {
            FyberCallback.AdAvailable += OnAdAvailable;
            FyberCallback.AdNotAvailable += OnAdNotAvailable;
            FyberCallback.RequestFail += OnRequestFail;
            FyberCallback.AdStarted += OnAdStarted;
            FyberCallback.AdFinished += OnAdFinished;
        }

        public void Initialize(params object[] args)
        {
            Fyber.With(APP_ID).Start();
            IsInitialized = true;
            RequestAd();
        }

        public void Update()
        {
            if (IsInitialized && !requesting && !IsWatching && ad == null && Time.realtimeSinceStartup - requestTime >= REQUEST_RETRY_SECONDS)
            {
                RequestAd();
            }
        }

        /// <summary>
        /// Show(false) drops the ad being watched (the player closed the waiting screen) and ends its
        /// transaction; Update requests the next ad. Otherwise the held ad starts; without one the end
        /// event reports NotInitialized or NotAvailable at once.
        /// </summary>
        public void Show(params object[] args)
        {
            if (args != null && args.Length > 0 && args[0] is bool && !(bool)args[0])
            {
                if (IsWatching)
                {
                    IsWatching = false;
                    request = new AdsRequest();
                }
                return;
            }
            if (!IsInitialized)
            {
                ShowEnd(AdsStatus.NotInitialized, false, "not_initialized");
                return;
            }
            if (ad == null || IsWatching)
            {
                ShowEnd(AdsStatus.NotAvailable, false, "not_available");
                return;
            }
            Ad current = ad;
            ad = null;
            IsWatching = true;
            ReadyChanged(null);
            current.Start();
        }

        public void Clear()
        {
            FyberCallback.AdAvailable -= OnAdAvailable;
            FyberCallback.AdNotAvailable -= OnAdNotAvailable;
            FyberCallback.RequestFail -= OnRequestFail;
            FyberCallback.AdStarted -= OnAdStarted;
            FyberCallback.AdFinished -= OnAdFinished;
            ad = null;
            IsWatching = false;
            IsInitialized = false;
        }

        private void RequestAd()
        {
            requesting = true;
            requestTime = Time.realtimeSinceStartup;
            request.Attempts++;
            RewardedVideoRequester.Create().Request();
        }

        private void ReadyChanged(string error)
        {
            if (WhenReadyStateChangedEvent != null)
            {
                WhenReadyStateChangedEvent(new AdsReadyResult { IsReady = IsReadyToWatching, Error = error });
            }
        }

        private void ShowEnd(AdsStatus status, bool watched, string error)
        {
            var result = new AdsShowResult { Status = status, IsWatched = watched, Error = error, Cancelled = status == AdsStatus.WatchingCloseAborted, TransactionId = request.TransactionID };
            if (OnShowEndEvent != null)
            {
                OnShowEndEvent(result);
            }
        }

        private void OnAdAvailable(Ad value)
        {
            if (value.AdFormat != AdFormat.REWARDED_VIDEO) return;
            requesting = false;
            ad = value;
            ReadyChanged(null);
        }

        private void OnAdNotAvailable(AdFormat format)
        {
            requesting = false;
            ReadyChanged("not_available");
        }

        private void OnRequestFail(RequestError error)
        {
            requesting = false;
            ReadyChanged(error.Description);
        }

        private void OnAdStarted(Ad value)
        {
            if (IsWatching && OnShowStartEvent != null)
            {
                OnShowStartEvent(new AdsShowResult { Status = AdsStatus.Ok, TransactionId = request.TransactionID });
            }
        }

        /// <summary>
        /// Only an ad closed after the end counts as watched. The transaction ends either way, so the
        /// next show gets a new id and a new ad is requested. An ad dropped by Show(false) is ignored.
        /// </summary>
        private void OnAdFinished(AdResult result)
        {
            if (!IsWatching) return;
            IsWatching = false;
            bool watched = result.Status == AdStatus.OK && result.Message == CLOSE_FINISHED;
            AdsStatus status = result.Status != AdStatus.OK ? AdsStatus.WatchingHasError : watched ? AdsStatus.Ok : AdsStatus.WatchingCloseAborted;
            ShowEnd(status, watched, result.Status != AdStatus.OK ? result.Message : null);
            request = new AdsRequest();
            RequestAd();
        }
    }
}
