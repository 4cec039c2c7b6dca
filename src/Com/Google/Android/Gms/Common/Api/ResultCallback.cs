namespace Com.Google.Android.Gms.Common.Api
{
    /// <summary>
    /// Used to receive asynchronous results from Google APIs.
    /// </summary>
    public interface ResultCallback<R> where R : Result {
        
        /// <summary>
        /// Will be called with the result of an asynchronous method call. Will be called only once per callback.
        /// </summary>
        void onResult(R result);
    }
}
