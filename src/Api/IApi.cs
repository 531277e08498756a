using System.Net.Http;

namespace WELRETEC.ClientAPI.Api
{
    /// <summary>
    /// Represents a contract for a Api class.
    /// </summary>
    public interface IApi
    {
        /// <summary>
        /// Gets the HttpClient used to access the API
        /// </summary>     
        HttpClient HttpClient { get; }
    }
}
