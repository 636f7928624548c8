/*
 * Pairs a one-slot semaphore with a cancellation source that is cancelled when the item is
 * disposed or, if tokens were given, when any of them is cancelled.
 */
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using System;
using System.Linq;
using System.Threading;

namespace PacketParser.Assistance
{
    public class LockItem : INpDisposable
    {
        public LockItem(params CancellationToken[] tokens)
        {
            try
            {
                if (tokens != null && tokens.Any() == true)
                {
                    // Cancelling any passed token cancels this source too.
                    TokenSource = CancellationTokenSource.CreateLinkedTokenSource(tokens);
                }
                else
                {
                    TokenSource = new CancellationTokenSource();
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }
        }

        public SemaphoreSlim Semaphore { get; private set; } = new SemaphoreSlim(1, 1);
        public CancellationTokenSource? TokenSource { get; private set; }
        public CancellationToken Token
        {
            // If the constructor failed or the item was disposed, no source exists and an already
            // cancelled token is returned so waiting callers stop at once.
            get { return TokenSource?.Token ?? new CancellationToken(true); }
        }


        public void Dispose()
        {
            Dispose(true);
        }

        public void Dispose(bool disposing)
        {
            try
            {
                // Only the first call acts, cancelling and then disposing the source; the
                // semaphore is not disposed here.
                if (_isDisposed)
                {
                    return;
                }

                _isDisposed = true;
                var source = TokenSource;
                TokenSource = null;
                source?.Cancel();
                source?.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }

        }

        private bool _isDisposed = false;
        public bool IsDisposed { get { return _isDisposed; } }
    }
}
