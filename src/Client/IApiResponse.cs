using System;
using System.Net;

namespace WELRETEC.ClientAPI.Client 
{
    /// <summary>
    /// Represents the HttpResponse of a HttpRequest
    /// </summary>
    public interface IApiResponse 
    {
        /// <summary>
        /// The status code of the response
        /// </summary>
        HttpStatusCode StatusCode { get; }

        /// <summary>
        /// The time the request was sent
        /// </summary>
        DateTime RequestedAt { get; }

        /// <summary>
        /// The time the response was received
        /// </summary>
        DateTime DownloadedAt { get; }

        /// <summary>
        /// The path of the request
        /// </summary>
        string Path { get; }
    }
}
