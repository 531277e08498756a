/*
 * Builds the library's services through AddApi, with a base address, a key and this handler as the
 * primary HTTP handler, so each API call ends in SendAsync. SendAsync records the request and
 * answers with the current Status and Body. Tests set Status or Body before a call and then check
 * the record through Last or AssertSent. Last needs exactly one recorded request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using WELRETEC.ClientAPI.Api;
using WELRETEC.ClientAPI.Client;
using Xunit;

namespace WELRETEC.ClientAPI.Tests
{
    /// <summary>
    /// The library as its host configuration joins it, with this handler standing in for the network: it records each request and answers with the set status and body.
    /// </summary>
    internal sealed class Harness : HttpMessageHandler
    {
        internal const string Key = "secret-key";

        /// <summary>
        /// Authorization is the raw header value, or null when absent. Accept joins all of its
        /// values with commas, and ContentType holds only the media type, without parameters such
        /// as charset.
        /// </summary>
        internal sealed record Sent(string Method, string PathAndQuery, string Authorization, string Accept, string ContentType, string Body);

        public readonly List<Sent> Requests = new List<Sent>();
        /// <summary>
        /// Status and Body are read on each send, so a test can change them between calls, as the
        /// 429 test does.
        /// </summary>
        public HttpStatusCode Status = HttpStatusCode.OK;
        public byte[] Body;
        public readonly ServiceProvider Provider;
        public readonly DefaultApi Api;
        public readonly WebhooksApi Webhooks;

        public Harness(string body = "{\"success\":true}")
        {
            Body = Encoding.UTF8.GetBytes(body);
            // The factory hands back this same instance each time, so requests from every client
            // built by these services land in the one Requests list.
            Provider = new ServiceCollection()
                .AddApi(new Uri("http://localhost"), Key, builder => builder.ConfigurePrimaryHttpMessageHandler(() => this))
                .BuildServiceProvider();
            Api = Provider.GetRequiredService<DefaultApi>();
            Webhooks = Provider.GetRequiredService<WebhooksApi>();
        }

        /// <summary>
        /// Single throws when no request or more than one was recorded, so each use of Last also
        /// checks that the call sent exactly one request.
        /// </summary>
        public Sent Last => Requests.Single();

        /// <summary>
        /// A null body means the request must carry no content. The content type is checked only
        /// when a body is expected, and the key defaults to the one given to AddApi.
        /// </summary>
        public void AssertSent(string method, string pathAndQuery, string body = null, string key = Key)
        {
            Assert.Equal(method, Last.Method);
            Assert.Equal(pathAndQuery, Last.PathAndQuery);
            Assert.Equal(key, Last.Authorization);
            Assert.Equal(body, Last.Body);
            if (body != null)
                Assert.Equal("application/json", Last.ContentType);
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // The content is read into a string before the record is made, so a request with
            // content but an empty body records an empty string, not null.
            string body = request.Content == null ? null : await request.Content.ReadAsStringAsync(cancellationToken);
            // Single makes the record fail if the Authorization header was sent more than once.
            Requests.Add(new Sent(request.Method.Method, request.RequestUri.PathAndQuery, request.Headers.TryGetValues("Authorization", out var values) ? values.Single() : null,
                string.Join(",", request.Headers.Accept), request.Content?.Headers.ContentType?.MediaType, body));
            // Each answer gets new content wrapping the same Body array, so repeated calls see the
            // same bytes.
            return new HttpResponseMessage(Status) { Content = new ByteArrayContent(Body) };
        }

        /// <summary>
        /// Synchronous API methods reach this override. It blocks on SendAsync so both paths record
        /// and answer the same way.
        /// </summary>
        protected override HttpResponseMessage Send(HttpRequestMessage request, CancellationToken cancellationToken) => SendAsync(request, cancellationToken).GetAwaiter().GetResult();
    }
}
