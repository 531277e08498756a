using System;
using System.Net.Http;

namespace WELRETEC.ClientAPI.Client
{
    /// <summary>
    /// The caller's API key, sent in the Authorization header.
    /// </summary>
    public class ApiKeyToken : TokenBase
    {
        private readonly string _value;

        /// <summary>
        /// Holds the caller's key; a 429 pauses it for the timeout.
        /// </summary>
        public ApiKeyToken(string value, TimeSpan? timeout = null) : base(timeout)
        {
            _value = value;
        }

        /// <summary>
        /// Puts the key into the request's Authorization header.
        /// </summary>
        public void UseInHeader(HttpRequestMessage request)
        {
            request.Headers.TryAddWithoutValidation("Authorization", _value);
        }
    }
}
