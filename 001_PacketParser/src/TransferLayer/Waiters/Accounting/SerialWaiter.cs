/*
 * Waits for the save response from Instance.WebPrdSerial.OnSaveResponse whose Guid equals
 * EntityGuid and hands it to Waiter.TrySetResult. The constructor subscribes the handler, and
 * Dispose removes it before running the base disposal.
 */
using PacketParser.EventArgs;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PacketParser.Entities;
using PacketParser.TransferLayer.Waiters.Accounting.Hesab;
namespace PacketParser.TransferLayer.Waiters.Accounting
{
    public class SerialWaiter : WaiterBase
    {
        private bool _isDisposed;
        public SerialWaiter(WebContextHolder instance, Guid guid, CancellationToken token, int timeOutMiliSeconds = 300000)
            : base(instance, guid, token, timeOutMiliSeconds, "KolWaiter")
        {

            try
            {
                Instance.WebPrdSerial.OnSaveResponse += Instance_OnSaveResponse;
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


        /// <summary>
        /// Hides the base IsDisposed and reports disposed when either this class's flag or the
        /// base's flag is set.
        /// </summary>
        public new bool IsDisposed => _isDisposed || base.IsDisposed;

        public override void Dispose()
        {
            try
            {
                // Returns early when either flag is already set, so the handler removal and
                // base.Dispose run at most once through this method. Failures are logged with
                // Error rather than StartLog.
                if (IsDisposed)
                    return;
                _isDisposed = true;

                Instance.WebPrdSerial.OnSaveResponse -= Instance_OnSaveResponse;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.Error(ex);
            }
        }
    }
}
