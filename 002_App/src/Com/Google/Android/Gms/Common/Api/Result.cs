namespace Com.Google.Android.Gms.Common.Api
{
    /// <summary>
    /// Binding for a Google API result.
    /// </summary>
    public interface Result
    {
        /// <summary>
        /// Returns the status of this result.
        /// </summary>
        /// <returns>
        /// the status
        /// </returns>
        Status getStatus();
    }
}
