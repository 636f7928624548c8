/*
 * Waits for the temp-save response for one customer and returns it wrapped in a
 * ReturnedSaveFuncInfoWithValue. The constructor subscribes to the WebCus.OnTempCommitResponse
 * event, which RegisterCommitCusWaiter also uses. The handler completes _cusTmpCmtRsp with the
 * full CustomerSaveResponse when the customer Guid matches. SendTempRequst races that task against
 * the timeout. Dispose removes the handler and clears the context.
 */
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.EventArgs;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.TransferLayer
{
    public class RegisterCustomerWaiter : IDisposable
    {
        private TaskCompletionSource<CustomerSaveResponse> _cusTmpCmtRsp = new TaskCompletionSource<CustomerSaveResponse>();
        public Task<CustomerSaveResponse> GetTempSaveResponse => _cusTmpCmtRsp.Task;
        private WebContextHolder _context;
        private CancellationToken _token;
        private int _timeOut;
        private WebCus _cus;
        public RegisterCustomerWaiter(WebCus cus, WebContextHolder context, CancellationToken Token = new CancellationToken(), int timeout = 30)
        {
            using var _web = new JaegerMonitor();
            try
            {
                _cus = cus;
                context.WebCus.OnTempCommitResponse += CustomerInstance_OnTempSaveResponse;
                _context = context;
                _token = Token;
                // Converted from seconds to milliseconds, so the default 30 becomes 30000.
                _timeOut = timeout * 1000;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public async Task<ReturnedSaveFuncInfoWithValue<CustomerSaveResponse>> SendTempRequst()
        {
            var ret = new ReturnedSaveFuncInfoWithValue<CustomerSaveResponse>();
            using var web = new JaegerMonitor();

            try
            {
                // A cancelled token ends the delay without throwing, so both cancellation and
                // timeout take the else branch.
                if (await Task.WhenAny(_cusTmpCmtRsp.Task, Task.Delay(_timeOut, _token)) == _cusTmpCmtRsp.Task)
                {
                    ret.value = await _cusTmpCmtRsp.Task;
                }
                else
                {
                    // On timeout the caller still gets a non-null value with Status ErrorInServer,
                    // together with a timeOut error entry.
                    ret.value = new CustomerSaveResponse { Status = CusTmpCmtRsp.ErrorInServer };
                    ret.AddError(EnSystem.Web, "timeOut");
                }
            }
            catch (System.TimeoutException e)
            {
                ret.AddReturnedValue(e);
                ret.value = new CustomerSaveResponse { Status = CusTmpCmtRsp.ErrorInServer };
            }
            catch (OperationCanceledException o)
            {
                ret.AddReturnedValue(o);
                ret.value = new CustomerSaveResponse { Status = CusTmpCmtRsp.ErrorInServer };
            }

            return ret;
        }

        private async Task CustomerInstance_OnTempSaveResponse(object sender, CustomerTempResponseEventArgs e)
        {
            // Only the first response carrying this customer's Guid is kept; responses for other
            // Guids are ignored.
            if (e.RequestedCustomerGuid == this._cus.Guid)
            {
                _cusTmpCmtRsp.TrySetResult(e.CustomerSaveResponse);
            }
        }

        public void Dispose()
        {
            try
            {
                // This call is not guarded against repeats. A second call finds _context null, and
                // the resulting exception is caught and logged.
                _context.WebCus.OnTempCommitResponse -= CustomerInstance_OnTempSaveResponse;
                _context = null;
            }
            catch (Exception ex)
            {
                Serilog.Log.Error(ex, "");
            }
        }
    }
}
