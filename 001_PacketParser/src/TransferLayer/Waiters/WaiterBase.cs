/*
 * Turns the asynchronous server acknowledgement for one entity Guid into an awaitable result. The
 * constructor creates a TaskCompletionSource, subscribes to WebDelivery read responses and starts
 * a background timer. The source is settled by whichever comes first: a delivery response, a
 * subclass's save response, or cancellation on disposal. WaitForSaveResponse awaits the source and
 * converts a timeout or cancellation into an error result rather than an exception. Dispose is
 * idempotent: it cancels the source and detaches handlers.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;
using Serilog;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.TransferLayer.Waiters
{
    public class WaiterBase : INpDisposable
    {
        private bool _isDisposed = false;
        private string _caller;

        /// <summary>
        /// The source is settled at most once. TrySet calls from the handlers, the timer and
        /// Dispose race each other, and the later ones are no-ops.
        /// </summary>
        protected TaskCompletionSource<SaveResponse> Waiter { get; private set; }

        protected int Timeout { get; private set; }

        protected CancellationToken Token { get; private set; }

        protected WebContextHolder Instance { get; private set; }

        protected Guid EntityGuid { get; private set; } = Guid.Empty;

        public WaiterBase(WebContextHolder instance, Guid guid, CancellationToken token, int timeOutMiliSeconds, string caller)
        {
            try
            {
                _caller = caller;

                Waiter = new TaskCompletionSource<SaveResponse>();

                // Subclasses default this to 300000 ms, which is five minutes.
                Timeout = timeOutMiliSeconds;

                Token = token;

                Instance = instance;

                EntityGuid = guid;

                Instance.WebDelivery.OnReadResponse += WebDelivery_OnReadResponse;

                // The task is not awaited. The waiter disposes itself after Timeout even if
                // WaitForSaveResponse is never called.
                Task.Run(() => AutoDisposeAsync(Timeout));
            }
            catch (Exception exc)
            {
                WebErrorLog.Instance.StartLog(exc);
            }
        }

        private async Task AutoDisposeAsync(int timeout)
        {
            try
            {
                // This delay ignores Token, so cancelling the token alone does not trigger the
                // auto-dispose.
                Task timeOutTask = Task.Delay(timeout);

                Task<SaveResponse> waitTask = Waiter.Task;

                Task completedTask = await Task.WhenAny(waitTask, timeOutTask);

                if (completedTask == timeOutTask)
                {
                    // This calls the virtual Dispose, so a subclass override also detaches its own
                    // handler.
                    Dispose();
                }
            }
            catch (Exception exc)
            {
                Log.Error(exc, "");

                Dispose();
            }
        }

        public bool IsDisposed { get { return _isDisposed; } }

        public virtual void Dispose()
        {
            Dispose(true);
        }

        public virtual void Dispose(bool disposing)
        {
            try
            {
                if (_isDisposed)
                    return;

                _isDisposed = true;

                // If a result was already set, TrySetCanceled returns false and the result stands.
                Waiter.TrySetCanceled(Token);

                Instance.WebDelivery.OnReadResponse -= WebDelivery_OnReadResponse;

                // Subclasses must detach their handlers before calling this method, because
                // Instance is null afterwards.
                Instance = null;
            }
            catch (Exception exc)
            {
                WebErrorLog.Instance.StartLog(exc);
            }
        }

        private Task WebDelivery_OnReadResponse(object sender, ConnectionEventArgs<WebDelivery> e)
        {
            try
            {
                if (e.ConnectionData.Any(x => x.Guid == EntityGuid))
                {
                    var x = e.ConnectionData.SingleOrDefault(x => x.Guid == EntityGuid);

                    if (x is not null)
                    {
                        DateTime date = default;

                        // A missing DeliveryDate leaves date at DateTime.MinValue.
                        if (x.DeliveryDate != null)
                            date = x.DeliveryDate.Value;

                        // A delivery response completes the waiter with referencedId 0.
                        Waiter.TrySetResult(new SaveResponse(0, x.Guid, date, x.DeliveryStatus, x.ShortMessage, x.Message));
                    }
                }
            }
            catch (Exception exc)
            {
                WebErrorLog.Instance.StartLog(exc);
            }

            return Task.CompletedTask;
        }

        public async Task<ReturnedSaveFuncInfoWithValue<SaveResponse>> WaitForSaveResponse(string description)
        {
            var ret = new ReturnedSaveFuncInfoWithValue<SaveResponse>();

            try
            {
                // Cancelling Token cancels delayTask, and WhenAny returns it without throwing.
                // Cancellation therefore ends in the error branch, not in the
                // OperationCanceledException catch.
                var delayTask = Task.Delay(Timeout, Token);

                var waitTask = Waiter.Task;

                var completedTask = await Task.WhenAny(delayTask, waitTask);

                // The auto-dispose timer started at construction cancels waitTask once Timeout has
                // elapsed since construction. That canceled task fails this status check, so the
                // effective wait is usually measured from construction, not from this call.
                if (completedTask == waitTask && waitTask.Status == TaskStatus.RanToCompletion)
                {
                    // The task has already completed, so the await returns its value at once.
                    ret.value = await waitTask;
                    return ret;
                }
                else
                {
                    var caption = $"Caller:{_caller}" + "\r\n" +
                             $"waiter timedOut or token Canceled after {Timeout}(ms)" + "\r\n" +
                             $"Description:{description}";

                    ret.AddError(default(EnSystem), caption);

                    // On this path the caller still gets a non-null SaveResponse, marked failed
                    // and carrying the same caption.
                    ret.value = new SaveResponse
                               (
                                  referencedId: 0,
                                  guid: EntityGuid,
                                  date: DateTime.Now,
                                  saveResultStatus: false,
                                  shortMessage: caption,
                                  message: ""
                               );

                    Log.Error(caption);
                }
            }
            catch (OperationCanceledException)
            {
                // Cancellation exceptions propagate to the caller instead of being recorded in
                // ret.
                throw;
            }
            catch (Exception exc)
            {
                WebErrorLog.Instance.StartLog(exc);
                // Any other exception is recorded in the returned result, and ret.value stays
                // unset.
                ret.AddReturnedValue(exc);
            }

            return ret;
        }

    }

}
