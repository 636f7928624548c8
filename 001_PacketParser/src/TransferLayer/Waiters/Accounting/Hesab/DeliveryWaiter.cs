/*
 * Waits for a single WebDelivery, identified by both Guid and EntityPart, to appear in any read
 * response from context.WebDelivery. The constructor subscribes, and the handler searches every
 * response list and completes a TaskCompletionSource on the first match. WaitForDelivery races
 * that task against a timeout or cancellation and returns either the delivery or a null value with
 * an error. Dispose removes the subscription.
 */
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.TransferLayer.Waiters.Accounting.Hesab
{
    public class DeliveryWaiter : INpDisposable
    {
        bool _isDisposed;

        TaskCompletionSource<WebDelivery> Waiter = new TaskCompletionSource<WebDelivery>();

        public CancellationToken Token { get; private set; }
        public int TimeOutMiliSeconds { get; private set; }
        public WebContextHolder Context { get; private set; }
        public Guid EntityGuid { get; private set; }
        public EntityPart EntityPart { get; private set; }
        public bool IsDisposed { get { return _isDisposed; } }

        /// <summary>
        /// The default timeout of 300000 ms is five minutes. An exception while subscribing is
        /// logged, not thrown, so the waiter still exists but can then end only by timeout or
        /// cancellation.
        /// </summary>
        public DeliveryWaiter(WebContextHolder context, Guid guid, EntityPart part, CancellationToken token, int timeOutMiliSeconds = 300000)
        {
            try
            {
                EntityGuid = guid;
                EntityPart = part;
                Context = context;
                TimeOutMiliSeconds = timeOutMiliSeconds;
                Token = token;
                context.WebDelivery.OnReadResponse += WebDelivery_OnReadResponse;
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }
        }

        Task WebDelivery_OnReadResponse(object sender, ConnectionEventArgs<WebDelivery> e)
        {
            try
            {
                // No packet id is checked here, so a match in any response counts. Two entries
                // with the same Guid and Part make SingleOrDefault throw; that is logged and the
                // waiter keeps waiting.
                WebDelivery delivery = e.ConnectionData.SingleOrDefault(p => p.Guid == EntityGuid && p.Part == EntityPart);
                if (delivery != null) Waiter.TrySetResult(delivery);
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }
            return Task.CompletedTask;
        }

        public void Dispose() { Dispose(true); }

        public void Dispose(bool disposing)
        {
            try
            {
                if (_isDisposed) return;
                _isDisposed = true;
                // Removing the handler means later read responses no longer scan this waiter.
                // Setting the flag first keeps a second call from reaching the Context that is
                // cleared next.
                Context.WebDelivery.OnReadResponse -= WebDelivery_OnReadResponse;
                Context = null;
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }
        }

        public async Task<ReturnedSaveFuncInfoWithValue<WebDelivery>> WaitForDelivery()
        {
            var ret = new ReturnedSaveFuncInfoWithValue<WebDelivery>();
            try
            {
                if (await Task.WhenAny(Task.Delay(TimeOutMiliSeconds, Token), Waiter.Task) == Waiter.Task)
                {
                    ret.value = await Waiter.Task;
                    return ret;
                }

                string errMsg = $"((delivery))__waiter timedOut or token Canceled after {TimeOutMiliSeconds}(ms)";
                ret.AddError(EnSystem.SendTwoEiTax, errMsg);
                ret.value = null;
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                ret.value = null;
                ret.AddReturnedValue(ex);
            }
            return ret;
        }
    }
}
