/*
 * Waits for the temp-commit response for one customer and turns the outcome into a
 * ReturnedSaveFuncInfoWithValue. The constructor subscribes to WebCus.OnTempCommitResponse. The
 * handler completes _cusTmpCmtRsp with the response status when the requested customer Guid
 * matches. SendTempCommitRequst races that task against the timeout and records a timeout or
 * cancellation in the returned object instead of throwing. Dispose detaches the handler.
 */
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.EventArgs;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.TransferLayer
{
    public class RegisterCommitCusWaiter : IDisposable
    {
        private bool _isDisposed;
        private CancellationToken _token;
        private int _timeOut;
        private WebContextHolder _context;
        private TaskCompletionSource<ReturnedSaveFuncInfoWithValue<CusTmpCmtRsp>> _cusTmpCmtRsp = new TaskCompletionSource<ReturnedSaveFuncInfoWithValue<CusTmpCmtRsp>>();
        private WebCus _cus;
        public Task<ReturnedSaveFuncInfoWithValue<CusTmpCmtRsp>> GetTempSaveResponseAsync => _cusTmpCmtRsp.Task;

        public RegisterCommitCusWaiter(WebCus cus, WebContextHolder context, CancellationToken token = new CancellationToken(), int timeout = 30)
        {
            using var _web = new JaegerMonitor();
            try
            {
                _context = context;
                _cus = cus;
                context.WebCus.OnTempCommitResponse += CustomerInstance_OnTempCommitResponse;
                _token = token;
                // timeout is given in seconds and stored in milliseconds, so the default 30
                // becomes 30000.
                _timeOut = timeout * 1000;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public bool IsDisposed => _isDisposed;

        public async Task<ReturnedSaveFuncInfoWithValue<CusTmpCmtRsp>> SendTempCommitRequst()
        {
            using var web = new JaegerMonitor();

            var ret = new ReturnedSaveFuncInfoWithValue<CusTmpCmtRsp>();
            try
            {
                if (await Task.WhenAny(_cusTmpCmtRsp.Task, Task.Delay(_timeOut, _token)) == _cusTmpCmtRsp.Task)
                {
                    var response = await _cusTmpCmtRsp.Task;
                    ret.AddReturnedValue(response, 0, nameof(SendTempCommitRequst));
                }
                else
                {
                    // The delay task won at this point. A cancelled token throws
                    // OperationCanceledException here; otherwise the wait elapsed and a
                    // TimeoutException is raised. Both are caught below and stored in ret, so the
                    // caller gets them as data rather than as exceptions.
                    _token.ThrowIfCancellationRequested();
                    throw new TimeoutException();
                }

            }
            catch (System.TimeoutException e)
            {
                ret.AddReturnedValue(e);
            }
            catch (OperationCanceledException o)
            {
                ret.AddReturnedValue(o);
            }


            return ret;
        }

        public void Dispose()
        {
            try
            {
                // Repeat calls return early, so the handler is removed only once.
                if (_isDisposed) return;

                _isDisposed = true;

                _context.WebCus.OnTempCommitResponse -= CustomerInstance_OnTempCommitResponse;
                _context = null;
            }
            catch (Exception ex)
            {
                Serilog.Log.Error(ex, "");
            }
        }

        private Task CustomerInstance_OnTempCommitResponse(object arg1, CustomerTempResponseEventArgs e)
        {
            // Responses for other customers are ignored. TrySetResult keeps only the first match
            // for this customer and drops any later duplicate.
            if (e.RequestedCustomerGuid == this._cus.Guid)
            {
                _cusTmpCmtRsp.TrySetResult(new ReturnedSaveFuncInfoWithValue<CusTmpCmtRsp>()
                {
                    value = e.CustomerSaveResponse.Status
                });
            }

            return Task.CompletedTask;
        }
    }
}
