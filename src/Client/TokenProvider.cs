using System.Threading;
using System.Threading.Tasks;

namespace WELRETEC.ClientAPI.Client
{
    /// <summary>
    /// Hands out the token of the API key, once any pause that a 429 put on it has ended.
    /// </summary>
    public class TokenProvider<TTokenBase> where TTokenBase : TokenBase
    {
        private readonly TTokenBase _token;

        /// <summary>
        /// Provides the given token.
        /// </summary>
        public TokenProvider(TTokenBase token)
        {
            _token = token;
        }

        /// <summary>
        /// Waits out the token's pause and returns it; the API has one key, whatever header is named.
        /// </summary>
        public async ValueTask<TTokenBase> GetAsync(string header = "", CancellationToken cancellation = default)
        {
            await _token.WaitForPauseAsync(cancellation).ConfigureAwait(false);
            return _token;
        }
    }
}
