/*
 * Checks that a rate-limited token is still handed out by its provider, but only after the token's
 * own pause has passed, and that a later request gets it without a fresh wait.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using WELRETEC.ClientAPI.Client;
using Xunit;

namespace WELRETEC.ClientAPI.Tests
{
    public class ClientTests
    {
        [Fact]
        public async Task TokenIsHeldBackUntilItsPauseEnds()
        {
            var provider = new TokenProvider<ApiKeyToken>(new ApiKeyToken("key", TimeSpan.FromMilliseconds(300)));
            ApiKeyToken token = await provider.GetAsync("Authorization");
            token.BeginRateLimit();

            var watch = Stopwatch.StartNew();
            Assert.Same(token, await provider.GetAsync("Authorization"));
            // The 250 ms bound sits below the 300 ms pause given to the token.
            Assert.True(watch.ElapsedMilliseconds >= 250, $"waited {watch.ElapsedMilliseconds} ms");

            watch.Restart();
            // A second GetAsync returns at once, so fetching the token does not restart its pause.
            await provider.GetAsync("Authorization");
            Assert.True(watch.ElapsedMilliseconds < 200, "the pause had ended");
        }
    }
}
