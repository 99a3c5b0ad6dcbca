// Stand-in for the Fyber ad SDK's Unity plugin (FyberPlugin; not the SDK): starts without a network; an
// ad request has no fill (AdNotAvailable) unless a test's own TestSetFill call gives one, and a started ad
// closes as aborted (no reward) unless a test's own TestSetWatched call says it was watched.
using System;

namespace FyberPlugin
{
    public enum AdFormat { OFFER_WALL, REWARDED_VIDEO, INTERSTITIAL, BANNER }
    public enum AdStatus { OK, Error }

    public class RequestError
    {
        internal RequestError(string description) { Description = description; }
        public string Description { get; private set; }
    }

    public class AdResult
    {
        internal AdResult(AdFormat format, AdStatus status, string message) { AdFormat = format; Status = status; Message = message; }
        public AdFormat AdFormat { get; private set; }
        public AdStatus Status { get; private set; }
        /// <summary>"CLOSE_FINISHED", "CLOSE_ABORTED" or "ERROR".</summary>
        public string Message { get; private set; }
    }

    public class Ad
    {
        bool used;
        internal Ad(AdFormat format) { AdFormat = format; }
        public AdFormat AdFormat { get; private set; }

        public void Start()
        {
            if (used) { FyberCallback.Finish(new AdResult(AdFormat, AdStatus.Error, "ERROR")); return; }
            used = true;
            FyberCallback.Start(this);
            bool watched = Fyber.TestWatched;
            Fyber.TestWatched = false;
            FyberCallback.Finish(new AdResult(AdFormat, AdStatus.OK, watched ? "CLOSE_FINISHED" : "CLOSE_ABORTED"));
        }
    }

    public static class FyberCallback
    {
        public static event Action<Ad> AdAvailable;
        public static event Action<AdFormat> AdNotAvailable;
        public static event Action<RequestError> RequestFail;
        public static event Action<Ad> AdStarted;
        public static event Action<AdResult> AdFinished;

        internal static void Available(Ad ad) { if (AdAvailable != null) AdAvailable(ad); }
        internal static void NotAvailable(AdFormat format) { if (AdNotAvailable != null) AdNotAvailable(format); }
        internal static void Fail(string description) { if (RequestFail != null) RequestFail(new RequestError(description)); }
        internal static void Start(Ad ad) { if (AdStarted != null) AdStarted(ad); }
        internal static void Finish(AdResult result) { if (AdFinished != null) AdFinished(result); }
    }

    public class Fyber
    {
        string appId;
        internal static bool Started, TestFill, TestWatched;

        Fyber(string appId) { this.appId = appId; }

        /// <summary>Test hook: whether the next ad requests are filled.</summary>
        public static void TestSetFill(bool fill) { TestFill = fill; }
        /// <summary>Test hook: the next started ad is watched to the end.</summary>
        public static void TestSetWatched(bool watched) { TestWatched = watched; }

        public static Fyber With(string appId) { return new Fyber(appId); }

        public void Start()
        {
            Started = !string.IsNullOrEmpty(appId);
            UnityEngine.Debug.Log("[Fyber stand-in] start " + appId + ": " + Started);
        }
    }

    public class RewardedVideoRequester
    {
        RewardedVideoRequester() { }
        public static RewardedVideoRequester Create() { return new RewardedVideoRequester(); }

        public void Request()
        {
            if (!Fyber.Started) FyberCallback.Fail("SDK not started");
            else if (Fyber.TestFill) FyberCallback.Available(new Ad(AdFormat.REWARDED_VIDEO));
            else FyberCallback.NotAvailable(AdFormat.REWARDED_VIDEO);
        }
    }
}
