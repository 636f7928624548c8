/*
 * Waits for the execute-query response that belongs to one packet reference id, and returns a
 * response object rather than throwing. The constructor subscribes to context.WebExecuteQuery, and
 * the handler completes a TaskCompletionSource when the ids match. WaiteForExecuteResponseAsync
 * races that task against a delay and builds its own timeout or internal-error response when no
 * reply arrives. Dispose unsubscribes.
 */
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;
using Serilog;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.TransferLayer.Waiters.Accounting.Hesab
{
    public class ExecuteQueryWaiter : INpDisposable
    {
        bool _isDisposed;

        private WebContextHolder _context;
        private Guid _packetRefrencedId;
        private int _timeOutMiliSeconds;
        private CancellationToken _token;

        private TaskCompletionSource<ExecuteQueryResponseEventArgs> _waiter;
        /// <summary>
        /// The default timeout here is 30000 ms (30 seconds), a tenth of the 300000 ms default used
        /// by the other waiters.
        /// </summary>
        public ExecuteQueryWaiter(WebContextHolder context, Guid packetRefrencedId, CancellationToken token, int timeOutMiliSeconds = 30000)
        {
            try
            {
                _context = context;
                _packetRefrencedId = packetRefrencedId;
                _timeOutMiliSeconds = timeOutMiliSeconds;
                _token = token;

                _waiter = new TaskCompletionSource<ExecuteQueryResponseEventArgs>();
                context.WebExecuteQuery.OnExecuteQueryResponse += WebExecuteQuery_OnExecuteQueryResponse;
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }
        }

        Task WebExecuteQuery_OnExecuteQueryResponse(object sender, ConnectionEventArgs<ExecuteQueryResponseEventArgs> e)
        {
            try
            {
                // Single() expects exactly one item per event. An empty or multi-item list throws,
                // which is logged and leaves the waiter pending.
                if (e.ConnectionData.Single().PacketReferenceId == _packetRefrencedId)
                    _waiter.TrySetResult(e.ConnectionData.Single());
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }
            return Task.CompletedTask;
        }

        public async Task<ExecuteQueryResponseEventArgs> WaiteForExecuteResponseAsync()
        {
            try
            {
                Task delayTask = Task.Delay(_timeOutMiliSeconds, _token);
                // Cancelling _token completes delayTask as cancelled, so cancellation also returns
                // the timeout response instead of throwing.
                if (await Task.WhenAny(delayTask, _waiter.Task) == delayTask)
                {
                    return new ExecuteQueryResponseEventArgs()
                    {
                        PacketReferenceId = _packetRefrencedId,
                        Messages = new ReturnedSaveFuncInfo().AddError(EnSystem.SendTwoEiTax
                            , $"متاسفانه پاسخ در زمان مناسب دریافت نشد.\r\n" +
                                $"زمان انتظار جهت پاسخ: {_timeOutMiliSeconds / 1000:N0}(ثانبه)"
                            , "timedOut")
                    };
                }

                return await _waiter.Task;
            }
            catch (Exception ex)
            {
                // Logs through Serilog rather than WebErrorLog, then returns an internal-error
                // response tagged internalServerError that keeps the same packet id.
                Log.Error(ex, "");
                return new ExecuteQueryResponseEventArgs()
                {
                    PacketReferenceId = _packetRefrencedId,
                    Messages = new ReturnedSaveFuncInfo().AddError(EnSystem.SendTwoEiTax, $"خطای داخلی سرور.\r\n", "internalServerError")
                };
            }
        }

        public void Dispose() { Dispose(true); }

        public void Dispose(bool disposing)
        {
            try
            {
                if (_isDisposed) return;
                _isDisposed = true;
                _context.WebExecuteQuery.OnExecuteQueryResponse -= WebExecuteQuery_OnExecuteQueryResponse;
                _context = null;
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }
        }

        public bool IsDisposed { get { return _isDisposed; } }
    }
}
