/*
 * Holds the outcome of one ad display: error text, cancellation, transaction id, status and
 * whether it was watched. ToString puts all of these on one log line.
 */
namespace App{
    public class AdsShowResult : IAdsResult {
        public AdsShowResult()        {        }
        public string Error{set;get;}
        public bool Cancelled{set;get;}
        public string TransactionId{set;get;}
        /// <summary>
        /// True only when a non-empty transaction id is set and Status is Ok, so an Ok status with
        /// a null or empty id still counts as not completed.
        /// </summary>
        public bool CompletedSuccess { 
            get { return !string.IsNullOrEmpty (TransactionId) && Status == AdsStatus.Ok; }
        }
        public AdsStatus Status {get;set;}
        public bool IsWatched { get;set; }
        public override string ToString()
        {
            return "[AdsShowResult] CompletedSuccess "+CompletedSuccess+" Error " + Error + " Cancelled " + Cancelled + " TransactionId " + TransactionId + " STATUS "+ Status+ " IsWatched "+IsWatched;
        }
    }
}
