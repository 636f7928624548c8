/*
 * Waits asynchronously for save responses raised by context.WebGPS, either for one Guid (the
 * outcome goes in a ReturnedSaveFuncInfo) or for a set of Guids (it returns the list of those
 * saved successfully). Each wait makes a fresh TaskCompletionSource and races it against
 * Task.Delay(TimeOut, token). The handler attached for that wait completes the source. The context
 * is stored so that Dispose can detach both handlers afterwards. A handler is never detached at
 * the end of a wait, only in Dispose.
 */
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.EventArgs;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;


namespace PacketParser.TransferLayer
{

    public class GpsWaiter : IDisposable
    {


        #region member

        private int TimeOut;
        private WebContextHolder _context;
        private Guid _guid;
        private IEnumerable<Guid> _guids;

        private CancellationToken token;

        private TaskCompletionSource<bool> TaskCompletion = new TaskCompletionSource<bool>();

        private TaskCompletionSource<List<Guid>> TaskCompletionlst = new TaskCompletionSource<List<Guid>>();

        #endregion member

        public GpsWaiter(int timeOut, CancellationToken token)
        {
            // The timeout is given in minutes and converted to milliseconds, e.g. 2 becomes
            // 120000.
            TimeOut = timeOut * 60 * 1000;
            this.token = token;
        }


        public async Task<ReturnedSaveFuncInfo> WaitForSaveResponse(Guid guid, WebContextHolder context)
        {
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                _context = context;
                _guid = guid;
                // A new source per call keeps an earlier result from completing this wait.
                TaskCompletion = new TaskCompletionSource<bool>();
                // Removing before adding keeps repeated calls from attaching the handler twice to
                // the same WebGPS.
                context.WebGPS.OnSaveResponse -= GpsInstance_OnSaveResponse;
                context.WebGPS.OnSaveResponse += GpsInstance_OnSaveResponse;

                if (token.IsCancellationRequested)
                {

                    return ret.AddErrorTokenIsCancelled();
                }

                // A cancelled token completes the delay as cancelled, so WhenAny returns without
                // throwing, and the check below reports the cancellation.
                var result = await Task.WhenAny(TaskCompletion.Task, Task.Delay(TimeOut, token));
                if (token.IsCancellationRequested)
                {

                    return ret.AddErrorTokenIsCancelled();
                }

                // On timeout the error info is returned at once.
                if (result != TaskCompletion.Task)
                {
                    return ret.AddError(EnSystem.User, "result != TaskCompletion.Task", nameof(guid));
                }

            }

            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }



            return ret;
        }

        /// <summary>
        /// Returns the saved Guids, or null on timeout, on cancellation or on any exception other
        /// than OperationCanceledException, which is rethrown.
        /// </summary>
        public async Task<List<Guid>> WaitForSaveResponse(IEnumerable<Guid> guids, WebContextHolder context)
        {
            try
            {
                _context = context;
                _guids = guids;
                context.WebGPS.OnSaveResponse -= GpsInstance_OnSaveListResponse;
                context.WebGPS.OnSaveResponse += GpsInstance_OnSaveListResponse;
                TaskCompletionlst = new TaskCompletionSource<List<Guid>>();
                var result = await Task.WhenAny(TaskCompletionlst.Task, Task.Delay(TimeOut, token));

                if (result == TaskCompletionlst.Task)
                {
                    return await TaskCompletionlst.Task;
                }

                return null;
            }

            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }


        /// <summary>
        /// Requires SaveResultStatus to be true as well as a matching Guid.
        /// </summary>
        private async Task GpsInstance_OnSaveResponse(object arg1, SaveResponseEventArgs e)
        {

            try
            {



                // SingleOrDefault throws if more than one response matches, and that exception is
                // logged here without completing the wait. Guid.Empty stands for no match.
                if ((e.SaveResponses.SingleOrDefault(w => w.SaveResultStatus && w.Guid == _guid)?.Guid ?? Guid.Empty) != Guid.Empty)
                {
                    TaskCompletion?.TrySetResult(true);
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }


        private async Task GpsInstance_OnSaveListResponse(object arg1, SaveResponseEventArgs e)
        {

            try
            {
                if (e.SaveResponses == null)
                {
                    TaskCompletionlst.TrySetResult(null);
                }
                // When neither a list nor a single Guid has been set, the method returns without
                // completing the source.
                if (_guids == null && _guid == Guid.Empty)
                {
                    return;
                }

                var d = _guids.FirstOrDefault(w => w == e.SaveResponses.FirstOrDefault()?.Guid);

                // ToList runs the filter now. Example: _guids {A, B} with responses A true, B
                // false and C true gives [A].
                var lst = e.SaveResponses.Where(w => w.SaveResultStatus && _guids.Any(a => a == w.Guid)).Select(s => s.Guid).ToList();
                TaskCompletionlst.TrySetResult(lst);

            }

            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }


        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Detaches both handlers. If no wait ever stored a context, the resulting exception is
        /// logged through Serilog and not thrown.
        /// </summary>
        public void Dispose(bool isDisposing)
        {
            try
            {
                _context.WebGPS.OnSaveResponse -= GpsInstance_OnSaveResponse;
                _context.WebGPS.OnSaveResponse -= GpsInstance_OnSaveListResponse;
                _context = null;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "");
            }
        }
    }
}
