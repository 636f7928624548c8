/*
 * Waits asynchronously for save-response events raised by a WebCallingLog, either for one Guid
 * (reporting the outcome in a ReturnedSaveFuncInfo) or for a set of Guids (returning those that
 * were saved successfully). Each wait races a fresh TaskCompletionSource against
 * Task.Delay(TimeOut, token), and the matching event handler completes that source. The
 * single-Guid path attaches and detaches its own handler per call. The list handler is attached
 * either by the WebCallingLog constructor or by the list wait, and Dispose detaches it from the
 * stored instance.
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

    public class CallingLogWaiter : IDisposable
    {


        private Guid _guid;
        private int TimeOut;


        private CancellationToken token;

        public CallingLogWaiter(int timeOut, CancellationToken token)
        {
            // This constructor takes minutes and converts them to milliseconds for Task.Delay,
            // e.g. 5 becomes 300000, the same as the other constructor's default.
            TimeOut = timeOut * 60 * 1000;
            this.token = token;
        }


        WebCallingLog _instance;

        /// <summary>
        /// The list handler is attached here, and the instance is kept so that Dispose can detach
        /// it. The default 300000 ms is five minutes.
        /// </summary>
        public CallingLogWaiter(WebCallingLog instance, CancellationToken token, int timeOutMiliSeconds = 300000)
        {
            try
            {
                TimeOut = timeOutMiliSeconds;
                this.token = token;
                _instance = instance;
                instance.OnSaveResponse += WebCallingLogInstance_OnSaveResponse1;

            }

            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so the object is still constructed.
                WebErrorLog.Instance.StartLog(ex);
            }


        }

        /// <summary>
        /// Cancellation is checked before subscribing, after subscribing and after the wait, and
        /// each check returns a token-cancelled error. A timeout adds an error but still reaches
        /// the final return of ret.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> WaitForSaveResponse(Guid guid, WebContextHolder context)
        {

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (token.IsCancellationRequested)
                {

                    return ret.AddErrorTokenIsCancelled();
                }



                _guid = guid;
                // A new source per call keeps a result left from an earlier wait from completing
                // this one.
                TaskCompletion = new TaskCompletionSource<bool>();
                // Removing before adding keeps repeated calls on the same WebCallingLog from
                // attaching the handler twice. Removing a handler that is not attached does
                // nothing.
                context.WebCallingLog.OnSaveResponse -= CallingLogInstance_OnSaveResponse;
                context.WebCallingLog.OnSaveResponse += CallingLogInstance_OnSaveResponse;
                if (token.IsCancellationRequested)
                {
                    return ret.AddErrorTokenIsCancelled();
                }

                // If the token is cancelled, the delay task completes as cancelled and WhenAny
                // returns it without throwing, so the check below catches that case.
                var result = await Task.WhenAny(TaskCompletion.Task, Task.Delay(TimeOut, token));

                if (token.IsCancellationRequested)
                {
                    return ret.AddErrorTokenIsCancelled();
                }

                if (result != TaskCompletion.Task)
                {
                    ret.AddError(EnSystem.User, "result != TaskCompletion.Task", nameof(guid));
                }

            }

            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                // Runs on every exit, including the early cancellation returns, so the handler
                // never outlives the call.
                if (context?.WebCallingLog != null)
                    context.WebCallingLog.OnSaveResponse -= CallingLogInstance_OnSaveResponse;
            }



            return ret;
        }

        /// <summary>
        /// Returns the Guids reported as saved, or null on timeout, on cancellation (the cancelled
        /// delay wins WhenAny) or on any exception.
        /// </summary>
        public async Task<IEnumerable<Guid>> WaitForSaveResponse(IEnumerable<Guid> guids, WebContextHolder context)
        {
            try
            {
                _guids = guids;
                // Keeps the first WebCallingLog seen, so that Dispose can detach from it when the
                // minutes constructor was used.
                _instance ??= context.WebCallingLog;
                context.WebCallingLog.OnSaveResponse -= WebCallingLogInstance_OnSaveResponse1;
                context.WebCallingLog.OnSaveResponse += WebCallingLogInstance_OnSaveResponse1;
                TaskCompletionlst = new TaskCompletionSource<IEnumerable<Guid>>();
                var result = await Task.WhenAny(TaskCompletionlst.Task, Task.Delay(TimeOut, token));
                if (result == TaskCompletionlst.Task)
                {
                    return await TaskCompletionlst.Task;
                }

                return null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }

        private IEnumerable<Guid> _guids;


        /// <summary>
        /// Handles list responses. Example: _guids {A, B} with responses A true, B false and C true
        /// gives {A}. When SaveResponses is null, the first TrySetResult(null) wins and the later
        /// TrySetResult has no effect.
        /// </summary>
        private Task WebCallingLogInstance_OnSaveResponse1(object arg1, SaveResponseEventArgs e)
        {

            using (new JaegerMonitor())
            {
                // Records progress through the method, and the value is included in the logged
                // message when an exception occurs.
                var line = 0;
                try
                {
                    line = 1;
                    if (e.SaveResponses == null)
                    {
                        TaskCompletionlst.TrySetResult(null);
                    }
                    line = 50;
                    // This is a deferred query, so it runs when the awaiting caller enumerates it
                    // and reads _guids at that moment.
                    IEnumerable<Guid> lst = e?.SaveResponses?.Where(w => w?.SaveResultStatus == true && _guids?.Any(a => a == w.Guid) == true)?.Select(s => s.Guid);

                    line = 6;
                    TaskCompletionlst.TrySetResult(lst);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, string.Format("Line:{0}", line));
                }

                return Task.CompletedTask;
            }
        }


        private TaskCompletionSource<bool> TaskCompletion = new TaskCompletionSource<bool>();

        private TaskCompletionSource<IEnumerable<Guid>> TaskCompletionlst = new TaskCompletionSource<IEnumerable<Guid>>();

        /// <summary>
        /// Completes the single wait when any response carries _guid, whatever its
        /// SaveResultStatus.
        /// </summary>
        private async Task CallingLogInstance_OnSaveResponse(object sender, SaveResponseEventArgs e)
        {
            try
            {
                if (e.SaveResponses?.Select(p => p.Guid)?.Contains(_guid) == true)
                {
                    TaskCompletion?.TrySetResult(true);
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

        }


        /// <summary>
        /// Detaches only the list handler. An exception, such as one from a null _instance, is
        /// logged through Serilog.
        /// </summary>
        public void Dispose()
        {
            try
            {
                _instance.OnSaveResponse -= WebCallingLogInstance_OnSaveResponse1;
                _instance = null;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "");
            }
        }
    }
}
