/*
 * Builds a WaiterBase labelled CashierWaiter for one entity Guid, with a default timeout of 300000
 * ms (five minutes), and guards base.Dispose so it runs once.
 */
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.TransferLayer.Waiters.Accounting.Hesab
{
    public class CashierWaiter : WaiterBase, INpDisposable
    {
        bool _isDisposed;

        /// <summary>
        /// Passes every argument straight to WaiterBase and gives the class name as the waiter's
        /// label.
        /// </summary>
        public CashierWaiter(WebContextHolder context, Guid guid, CancellationToken token, int timeOutMiliSeconds = 300000)
            : base(context, guid, token, timeOutMiliSeconds, nameof(CashierWaiter))
        {
        }

        async Task Instance_OnSaveResponse(object sender, SaveResponseEventArgs e)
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

        public override void Dispose() { Dispose(true); }
        public override void Dispose(bool disposing)
        {
            try
            {
                if (_isDisposed) return;
                // The flag is set before base.Dispose, so a second Dispose call returns at once
                // even if base.Dispose threw and was logged.
                _isDisposed = true;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }
        }

        public bool IsDisposed { get { return _isDisposed; } }
    }
}
