/*
 * Checks behaviour that the API methods share rather than any one endpoint. It covers argument
 * checks that fail before any request goes out, answers whose status is not 200, bodies that
 * cannot be read into the expected type, and the pause that follows a 429. Each test builds its
 * own Harness, so the recorded requests and the handler's status start fresh.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Threading.Tasks;
using WELRETEC.ClientAPI.Client;
using WELRETEC.ClientAPI.Model;
using Xunit;

namespace WELRETEC.ClientAPI.Tests
{
    /// <summary>
    /// The rules every call rests on: argument checks, non-200 answers, unreadable bodies and the 429 pause.
    /// </summary>
    public class ApiRuleTests
    {
        [Fact]
        public async Task MissingArgumentRaisesTheErrorEventAndOrDefaultGivesNull()
        {
            var h = new Harness();
            Exception seen = null;
            h.Api.Events.OnErrorClientOrdersByIdIdGet += (sender, args) => seen = args.Exception;

            // The throwing form raises the error event with the same exception before it
            // propagates, while the OrDefault form on the next line turns that failure into null.
            await Assert.ThrowsAsync<ArgumentNullException>(() => h.Api.ClientOrdersByIdIdGetAsync(null));
            Assert.IsType<ArgumentNullException>(seen);
            Assert.Null(await h.Api.ClientOrdersByIdIdGetOrDefaultAsync(null));
            // An Option that is set but holds null is treated as missing, just like a bare null.
            Assert.Null(await h.Api.ClientCouriersPostOrDefaultAsync(new Option<Courier>(null)));
            Assert.Throws<ArgumentNullException>(() => h.Api.ClientWarehousesPost(null, Harness.Key));
            // None of these calls reached the handler, so the checks run before any request is
            // sent.
            Assert.Empty(h.Requests);
        }

        [Fact]
        public async Task NonOkAnswerIsReturnedWithOkNull()
        {
            var h = new Harness("{\"success\":false,\"error\":\"Courier not found\"}") { Status = HttpStatusCode.NotFound };
            Client.ApiResponse seen = null;
            h.Api.Events.OnClientCouriersIdGet += (sender, args) => seen = args.ApiResponse;

            var response = await h.Api.ClientCouriersIdGetAsync(99);

            // The event handler receives the very object the call returns, and a 404 comes back as
            // a response rather than an exception.
            Assert.Same(response, seen);
            Assert.False(response.IsOk);
            // Ok() and TryOk both go by the status, so a non-200 answer gives null and false even
            // though its body is valid JSON.
            Assert.Null(response.Ok());
            Assert.False(response.TryOk(out _));
        }

        [Fact]
        public async Task UnreadableOkBodyMakesTryOkFalse()
        {
            var h = new Harness("{\"success\":true,\"result\":\"not a list\"}");

            var response = await h.Api.ClientCouriersGetAsync();

            // IsOk follows the status code alone. The result here is a string where a list is
            // expected, so reading it fails through TryOk, which returns false with a null result
            // and does not throw.
            Assert.True(response.IsOk);
            Assert.False(response.TryOk(out var result));
            Assert.Null(result);
        }

        [Fact]
        public async Task TooManyRequestsHoldsTheKeyBackForTheNextCall()
        {
            var h = new Harness { Status = HttpStatusCode.TooManyRequests };
            var first = await h.Api.ClientCouriersGetAsync();
            Assert.Equal(HttpStatusCode.TooManyRequests, first.StatusCode);

            // The second call goes to a different endpoint, so the wait comes from the shared key
            // and not from the route that got the 429; the test only requires at least 900 ms.
            h.Status = HttpStatusCode.OK;
            var watch = Stopwatch.StartNew();
            await h.Api.ClientSuppliersGetAsync();

            Assert.True(watch.ElapsedMilliseconds >= 900, $"the next call went out after {watch.ElapsedMilliseconds} ms");
        }
    }
}
