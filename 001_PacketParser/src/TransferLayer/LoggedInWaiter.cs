/*
 * Waits for the next login response raised by context.LoginExtention and returns its event args.
 * On timeout or cancellation it returns args with status TimeOut, and on an exception it returns
 * status Unknown. The handler is detached right after the wait, and Dispose detaches it again from
 * the stored context.
 */
using PacketParser.Entities;
using PacketParser.EventArgs;
using System;
using System.Threading;
using System.Threading.Tasks;


namespace PacketParser.TransferLayer
{

    public class LoggedInWaiter : IDisposable
    {
        public LoggedInWaiter(int timeOut, CancellationToken token)
        {
            TimeOut = timeOut;
            Token = token;
        }

        private int TimeOut { get; set; }


        private CancellationToken Token { get; set; }

        public async Task<LoginResponseEventArgs> WaitForResponse(WebContextHolder context)
        {
            using (var monitor = new JaegerMonitor())
            {
                try
                {
                    _context = context;
                    context.LoginExtention.OnLoginResponse += Instance_OnLoginResponse;
                    TaskCompletion = new TaskCompletionSource<LoginResponseEventArgs>();

                    // TimeOut goes to Task.Delay unchanged, so it is in milliseconds. A cancelled
                    // token completes the delay, so cancellation takes the TimeOut branch.
                    var result = await Task.WhenAny(TaskCompletion.Task, Task.Delay(TimeOut, Token));
                    // Detaching here stops later login responses from reaching this instance. If
                    // an exception is thrown, the handler stays attached until Dispose.
                    context.LoginExtention.OnLoginResponse -= Instance_OnLoginResponse;
                    if (result == TaskCompletion.Task)
                    {
                        return await TaskCompletion.Task;
                    }
                    else
                    {
                        return new LoginResponseEventArgs { Status = EnLoginResult.TimeOut };
                    }
                }

                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return new LoginResponseEventArgs { Status = EnLoginResult.Unknown };
                }
            }
        }

        private TaskCompletionSource<LoginResponseEventArgs> TaskCompletion;

        /// <summary>
        /// Accepts any login response without filtering, so the first one raised completes the
        /// wait.
        /// </summary>
        private async Task Instance_OnLoginResponse(object sender, LoginResponseEventArgs e)
        {
            TaskCompletion?.TrySetResult(e);
        }

        #region member

        private WebContextHolder _context;

        #endregion /member

        public void Dispose()
        {
            try
            {
                // Removing a handler already detached after the wait has no effect.
                _context.LoginExtention.OnLoginResponse -= Instance_OnLoginResponse;
                _context = null;
            }
            catch (Exception ex)
            {
                Serilog.Log.Error(ex, "");
            }
        }
    }
}
