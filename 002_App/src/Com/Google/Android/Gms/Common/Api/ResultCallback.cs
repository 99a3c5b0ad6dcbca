namespace Com.Google.Android.Gms.Common.Api
{
    /// <summary>
    /// Callback that receives a typed Google API result.
    /// </summary>
    public interface ResultCallback<R> where R : Result
    {
        /// <summary>
        /// Called on result delivery.
        /// @param arg_Result_1, <see cref="Result"/>
        /// </summary>
        void onResult(R arg_Result_1);
    }
}
