/*
 * Waits for the outcome of an application-settings save in the context found by contextGuid. The
 * constructor subscribes to WebApplicationSetting.OnSaveResponse. The handler completes
 * _taskCompletionSource with whether the save succeeded. WaitForSaveResponse turns that result, or
 * a timeout, into a ReturnedSaveFuncInfo. Dispose detaches the handler and cancels the pending
 * wait.
 */
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.EventArgs;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace PacketParser.TransferLayer.Waiters
{
    public class SettingWaiter : IDisposable
    {
        private WebContextHolder _context;
        private string _settingKey;
        private TaskCompletionSource<bool> _taskCompletionSource = new TaskCompletionSource<bool>();

        public SettingWaiter(string contextGuid, string settingKey)
        {
            _context = WebContextHolder.GetWebContextHolder(contextGuid);
            _settingKey = settingKey;
            _context.WebApplicationSetting.OnSaveResponse += WebApplicationSetting_OnSaveResponse;
        }

        private async Task WebApplicationSetting_OnSaveResponse(object sender, SaveResponseEventArgs e)
        {
            try
            {
                // Any save response completes the wait, whatever its key. The result is true only
                // if every entry reports SaveResultStatus, and an empty batch counts as true
                // because All returns true when there are no items.
                _taskCompletionSource.TrySetResult(e.SaveResponses.All(p => p.SaveResultStatus));
            }
            catch (Exception ex)
            {
                Serilog.Log.Error(ex, "");
            }
        }

        /// <summary>
        /// timeoutMiliSeconds is in milliseconds. No token is taken, so only the delay or a save
        /// response ends the wait.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> WaitForSaveResponse(int timeoutMiliSeconds = 30000)
        {
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                var timeOutTask = Task.Delay(timeoutMiliSeconds);
                if (await Task.WhenAny(timeOutTask, this._taskCompletionSource.Task) == timeOutTask)
                {
                    return ret.AddError(EnSystem.Web, "waiter timed out. ");
                }
                else
                {

                    if (!(await _taskCompletionSource.Task))
                    {
                        ret.AddError(EnSystem.Web, "error on save settings.");
                    }
                }
            }
            catch (OperationCanceledException)
            {
                // Dispose cancels the completion source. If that happens during a wait, awaiting
                // it raises a cancellation that is passed to the caller rather than stored in ret.
                throw;
            }
            catch (Exception ex)
            {
                Serilog.Log.Error(ex, "");
                ret.AddReturnedValue(ex);
            }

            return ret;
        }

        public void Dispose()
        {
            try
            {
                _context.WebApplicationSetting.OnSaveResponse -= WebApplicationSetting_OnSaveResponse; ;
                _taskCompletionSource?.TrySetCanceled();
                _context = null;
            }
            catch (Exception ex)
            {
                Serilog.Log.Error(ex, "");
            }
        }
    }
}
