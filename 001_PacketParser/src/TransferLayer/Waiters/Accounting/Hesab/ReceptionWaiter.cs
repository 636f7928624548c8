/*
 * Completes a WaiterBase result when WebReception reports a save response carrying the waited
 * entity's Guid. The constructor subscribes on Instance, and the handler writes the event to the
 * console as JSON before matching. Dispose unsubscribes before calling base.Dispose.
 */
using Newtonsoft.Json;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.TransferLayer.Waiters.Accounting.Hesab
{
    public class ReceptionWaiter : WaiterBase, INpDisposable
    {
        bool _isDisposed;

        public ReceptionWaiter(WebContextHolder context, Guid guid, CancellationToken token, int timeOutMiliSeconds = 300000)
            : base(context, guid, token, timeOutMiliSeconds, nameof(ReceptionWaiter))
        {
            try
            {
                Instance.WebReception.OnSaveResponse += Instance_OnSaveResponse;
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }
        }

        Task Instance_OnSaveResponse(object sender, SaveResponseEventArgs e)
        {
            try
            {
                Console.WriteLine(JsonConvert.SerializeObject(e));
                Console.WriteLine(JsonConvert.SerializeObject(e.SaveResponses));

                // Responses for other Guids are ignored. A duplicate Guid makes SingleOrDefault
                // throw, which is logged, and only the first match completes Waiter.
                if (e.SaveResponses.Any(x => x.Guid == EntityGuid))
                    Waiter.TrySetResult(e.SaveResponses.SingleOrDefault(x => x.Guid == EntityGuid));
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }
            return Task.CompletedTask;
        }

        public override void Dispose() { Dispose(true); }
        /// <summary>
        /// Reports disposed when either this class's flag or the base's flag is set, so disposing
        /// through the base alone also counts.
        /// </summary>
        public bool IsDisposed { get { return _isDisposed || base.IsDisposed; } }

        public override void Dispose(bool disposing)
        {
            try
            {
                if (_isDisposed) return;
                _isDisposed = true;
                Instance.WebReception.OnSaveResponse -= Instance_OnSaveResponse;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }
        }
    }
}
