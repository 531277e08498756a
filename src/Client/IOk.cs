#nullable enable

namespace WELRETEC.ClientAPI.Client 
{
    /// <summary>
    /// Represents an <see cref="IApiResponse"/> which returns data when the statuscode indicates success.
    /// </summary>
    public interface IOk<T>
    {
        /// <summary>
        /// Returns the data resulting from the API call, or null if the statuscode indicates a failure.
        /// </summary>
        T? Ok();

        /// <summary>
        /// True if the response statuscode indicates successful
        /// </summary>
        bool IsOk { get; }

        /// <summary>
        /// Tries to deserialize the response content and parse the data
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        bool TryOk(out T? result);
    }
}
