/*
 * Waits for one WebDelivery read response whose PacketReferenceId matches a given packet, and
 * returns that response's whole delivery list. The constructor subscribes to
 * context.WebDelivery.OnReadResponse, and the handler completes a TaskCompletionSource.
 * WaitForDelivery races that task against a timeout delay and wraps the outcome in a
 * ReturnedSaveFuncInfoWithValue. Dispose unsubscribes and drops the context.
 */
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.TransferLayer.Waiters.Accounting.Hesab
{
    public class DeliveryBatchWaiter : INpDisposable
    {
        bool _isDisposed;

        /// <summary>
        /// The handler completes this at most once, either with the list or with the count-mismatch
        /// exception; later events leave it unchanged.
        /// </summary>
        TaskCompletionSource<List<WebDelivery>> Waiter = new TaskCompletionSource<List<WebDelivery>>();

        public CancellationToken Token { get; private set; }
        public int TimeOutMiliSeconds { get; private set; }
        public WebContextHolder Context { get; private set; }
        public List<Guid> EntityGuids { get; private set; }
        public Guid PacketRefrencedId { get; private set; }
        public EntityPart EntityPart { get; private set; }
        public bool IsDisposed { get { return _isDisposed; } }

        public DeliveryBatchWaiter(WebContextHolder context, Guid packetRefrencedId, List<Guid> guids, EntityPart part,
            CancellationToken token, int timeOutMiliSeconds = 300000)
        {
            try
            {
                PacketRefrencedId = packetRefrencedId;
                EntityGuids = guids;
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

        Task WebDelivery_OnReadResponse(object sender, ConnectionEventArgs<WebDelivery> e) {
            try
            {
                if (e.PacketReferenceId != PacketRefrencedId)
                    return Task.CompletedTask;

                // The reply must hold exactly one delivery per requested Guid. For example, 3
                // Guids and 2 deliveries throws here, and the catch below fails the waiter instead
                // of returning a short list. Only the counts are compared, not the Guids
                // themselves.
                if (e.ConnectionData.Count != EntityGuids.Count)
                {
                    throw new InvalidOperationException($"count error!!");
                }

                Waiter.TrySetResult(e.ConnectionData);
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                Waiter.TrySetException(ex);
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
                Context.WebDelivery.OnReadResponse -= WebDelivery_OnReadResponse;
                Context = null;
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }
        }

        public async Task<ReturnedSaveFuncInfoWithValue<List<WebDelivery>>> WaitForDelivery()
        {
            var ret = new ReturnedSaveFuncInfoWithValue<List<WebDelivery>>();
            try
            {
                // The delay ends after TimeOutMiliSeconds or when Token is cancelled. A cancelled
                // delay still completes WhenAny without throwing, so both cases take the timeout
                // branch below.
                if (await Task.WhenAny(Task.Delay(TimeOutMiliSeconds, Token), Waiter.Task) == Waiter.Task)
                {
                    // If the handler failed the waiter, awaiting rethrows the stored exception.
                    // The catch below then yields a null value with the exception attached.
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
