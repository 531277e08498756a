using System;
using System.Threading;
using System.Threading.Tasks;

namespace WELRETEC.ClientAPI.Client
{
    /// <summary>
    /// A credential that a 429 reply pauses: while paused, calls that ask for it wait.
    /// </summary>
    public abstract class TokenBase
    {
        private readonly TimeSpan _timeout;
        private long _pausedUntilTicks;

        /// <summary>
        /// Creates the token; a 429 pauses it for the timeout, one second if none is given.
        /// </summary>
        protected TokenBase(TimeSpan? timeout = null)
        {
            _timeout = timeout ?? TimeSpan.FromSeconds(1);
        }

        /// <summary>
        /// Pauses the token for its timeout, counted from now.
        /// </summary>
        public void BeginRateLimit()
        {
            Interlocked.Exchange(ref _pausedUntilTicks, DateTime.UtcNow.Ticks + _timeout.Ticks);
        }

        /// <summary>
        /// Waits until the pause, if any, has ended.
        /// </summary>
        internal Task WaitForPauseAsync(CancellationToken cancellationToken)
        {
            TimeSpan wait = TimeSpan.FromTicks(Interlocked.Read(ref _pausedUntilTicks) - DateTime.UtcNow.Ticks);
            return wait > TimeSpan.Zero ? Task.Delay(wait, cancellationToken) : Task.CompletedTask;
        }
    }
}
