namespace App
{
    /// <summary>
    /// Raised when the provider gains or loses an ad to show; Error tells why a request brought none.
    /// </summary>
    public class AdsReadyResult : IAdsResult
    {
        public string Error { get; set; }
        public bool Cancelled { get; set; }
        public bool IsReady { get; set; }

        public override string ToString()
        {
            return "[AdsReadyResult] IsReady " + IsReady + " Error " + Error + " Cancelled " + Cancelled;
        }
    }
}
