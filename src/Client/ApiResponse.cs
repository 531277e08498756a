using System;
using System.Net;
using System.Net.Http;
using System.Text.Json;

namespace WELRETEC.ClientAPI.Client
{
    /// <summary>
    /// The base of every response: the status, the body read as text, and the times of the exchange.
    /// </summary>
    public class ApiResponse : IApiResponse
    {
        /// <summary>
        /// The options the derived classes read the body with.
        /// </summary>
        protected readonly JsonSerializerOptions _jsonSerializerOptions;

        /// <inheritdoc />
        public HttpStatusCode StatusCode { get; }

        /// <summary>
        /// The body of the response as text.
        /// </summary>
        public string? RawContent { get; }

        /// <inheritdoc />
        public string Path { get; }

        /// <inheritdoc />
        public DateTime RequestedAt { get; }

        /// <inheritdoc />
        public DateTime DownloadedAt { get; }

        /// <summary>
        /// Creates the response; the download time is the time of this call.
        /// </summary>
        public ApiResponse(HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string? rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions)
        {
            StatusCode = httpResponseMessage.StatusCode;
            RawContent = rawContent;
            Path = path;
            RequestedAt = requestedAt;
            DownloadedAt = DateTime.UtcNow;
            _jsonSerializerOptions = jsonSerializerOptions;
        }
    }
}
