/*
 * Ad provider abstraction. An IAds implementation raises typed events when its ready state changes
 * and when showing starts or ends. It also exposes its current request's transaction ID and
 * attempt count. AdsStatus lists outcome codes, with Ok as zero.
 */
namespace App
{
    /// <summary>
    /// The constraint limits handlers to result types that expose Error and Cancelled.
    /// </summary>
    public delegate void AdsDelegate<T>(T result) where T : IAdsResult;

    public enum AdsStatus
    {
        Ok = 0,
        NotInitialized = 1,
        NotAvailable = 2,
        RequestFail = 3,
        ClientRequestFail = 4,
        WatchingHasError = 5,
        WatchingCloseAborted = 6
    }

    public interface IAdsRequest
    {
        string TransactionID { get; }
        int Attempts { get; }
    }

    public interface IAdsResult
    {
        string Error { get; }
        bool Cancelled { get; }
    }


    public interface IAds
    {
        // Events
        event AdsDelegate<AdsReadyResult> WhenReadyStateChangedEvent;
        event AdsDelegate<AdsShowResult> OnShowEndEvent;
        event AdsDelegate<AdsShowResult> OnShowStartEvent;

        // Properties
        bool IsInitialized { get; }
        bool IsReadyToWatching { get; }
        bool IsWatching { get; }
        IAdsRequest Request { get; }
        void Initialize(params object[] args);
        void Configurate();
        void Show(params object[] args);
        void Update();
        void Clear();
    }
}
