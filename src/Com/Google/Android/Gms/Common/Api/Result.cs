namespace Com.Google.Android.Gms.Common.Api
{
    /// <summary>
    /// Any object returned from a method of Google's API that is used asynchronously will implement this interface.
    /// </summary>
    public interface Result
    {
        /// <summary>
        /// Status of the asynchronous call that produced this result.
        /// </summary>
        Status getStatus();
    }
}
