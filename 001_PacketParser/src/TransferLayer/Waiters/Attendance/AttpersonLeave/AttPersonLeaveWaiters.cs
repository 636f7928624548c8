/*
 * Waits for a save response from the AttPersonLeave source whose Guid equals EntityGuid and hands
 * it to Waiter.TrySetResult. Unlike the accounting waiters, the timeout and caller name have no
 * defaults and go straight to the base. Dispose removes the handler before the base disposal.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PacketParser.EventArgs;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.TransferLayer.Waiters.Accounting.Hesab;

namespace PacketParser.TransferLayer.Waiters.Attendance.AttpersonLeave
{
    public class AttPersonLeaveWaiters : WaiterBase, INpDisposable
    {
        private bool _isDisposed;
        public AttPersonLeaveWaiters(WebContextHolder instance, Guid guid, CancellationToken token, int timeOutMiliSeconds, string caller) : base(instance, guid, token, timeOutMiliSeconds, caller)
        {
            try
            {
                // Subscribes through the constructor argument, while Dispose later unsubscribes
                // through the Instance property.
                instance.AttPersonLeave.OnSaveResponse += Instance_OnSaveResponse;
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }
        }

        private async Task Instance_OnSaveResponse(object sender, SaveResponseEventArgs e)
        {
            try
            {
                if (e.SaveResponses.Any(x => x.Guid == EntityGuid))
                    Waiter.TrySetResult(e.SaveResponses.SingleOrDefault(x => x.Guid == EntityGuid));
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }
        }
        public bool IsDisposed => _isDisposed || base.IsDisposed;

        public override void Dispose()
        {
            try
            {
                // Checks the combined flag, so if the base was disposed first, this returns
                // without removing the handler or calling base.Dispose again.
                if (IsDisposed)
                    return;
                _isDisposed = true;

                Instance.AttPersonLeave.OnSaveResponse -= Instance_OnSaveResponse;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.Error(ex);
            }
        }
    }
}
