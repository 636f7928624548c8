/*
 * Completes a WaiterBase result when WebAghsatAshkhas reports a save response that carries the
 * waited entity's Guid. The constructor subscribes the handler on Instance, and each event runs
 * under a shared semaphore. Dispose unsubscribes before calling base.Dispose, so later events no
 * longer reach this waiter.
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
    public class AghsatMWaiter : WaiterBase, INpDisposable
    {
        bool _isDisposed;
        /// <summary>
        /// Lets at most 10 handler runs proceed at once on this waiter; further events queue in
        /// WaitAsync until a slot is released.
        /// </summary>
        SemaphoreSlim _semaphore = new SemaphoreSlim(10);

        public AghsatMWaiter(WebContextHolder context, Guid guid, CancellationToken token, int timeOutMiliSeconds = 300000)
            : base(context, guid, token, timeOutMiliSeconds, nameof(AghsatMWaiter))
        {
            try
            {
                Instance.WebAghsatAshkhas.OnSaveResponse += Instance_OnSaveResponse;
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }
        }

        async Task Instance_OnSaveResponse(object sender, SaveResponseEventArgs e)
        {
            // Records whether WaitAsync succeeded, so finally releases only a slot that was
            // actually taken. A cancelled wait throws before this flag is set and releases
            // nothing.
            bool _semaphoreHasBeenTaken = false;
            try
            {
                await _semaphore.WaitAsync(e.Connection.cancellationToken);
                _semaphoreHasBeenTaken = true;

                // Responses without this Guid are ignored. Two responses with the same Guid make
                // SingleOrDefault throw, which is logged and leaves the waiter pending.
                // TrySetResult ignores any match after the first.
                if (e.SaveResponses.Any(x => x.Guid == EntityGuid))
                    Waiter.TrySetResult(e.SaveResponses.SingleOrDefault(x => x.Guid == EntityGuid));

                return;
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return;
            }
            finally
            {
                if (_semaphoreHasBeenTaken)
                    _semaphore.Release();
            }
        }

        public override void Dispose() { Dispose(true); }
        public override void Dispose(bool disposing)
        {
            try
            {
                if (_isDisposed) return;
                _isDisposed = true;
                Instance.WebAghsatAshkhas.OnSaveResponse -= Instance_OnSaveResponse;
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
