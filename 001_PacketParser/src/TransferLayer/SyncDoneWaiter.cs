/*
 * Waits for the sync-done or sync-reset-done signal of one entity part on one connection. The
 * constructor looks up the WebContextHolder by ContextGuid and subscribes both handlers. Each
 * handler filters events by part and by connection HashId, then completes the shared
 * TaskCompletion. WaitForSyncDonePacket races that task against a millisecond timeout and returns
 * true or false instead of throwing. Dispose cancels and clears the completion source, then
 * detaches both handlers from the context, looked up again by ContextGuid.
 */
using PacketParser.Entities;
using PacketParser.EventArgs;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.TransferLayer
{
    public class SyncDoneWaiter : IDisposable
    {
        /// <summary>
        /// timeOut is in milliseconds, and the default 60 * 1000 gives 60000, one minute.
        /// </summary>
        public SyncDoneWaiter(string contextGuid, long hashId, int partitionId, EntityPart entityPart, int timeOut = 60 * 1000, CancellationToken token = default)
        {
            try
            {
                ContextGuid = contextGuid;
                HashId = hashId;
                PartitionId = partitionId;
                TimeOut = timeOut;
                Token = token;
                EntityPart = entityPart;
                WebContextHolder.GetWebContextHolder(ContextGuid).Sync.OnSyncDone += SyncInstance_OnSyncDone;
                WebContextHolder.GetWebContextHolder(ContextGuid).Sync.OnSyncResetDone += SyncInstance_OnSyncResetDone;
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }

        }

        public long HashId { get; private set; }
        public int PartitionId { get; private set; }
        public EntityPart EntityPart { get; private set; }
        private TaskCompletionSource<bool> TaskCompletion = new TaskCompletionSource<bool>();
        public int TimeOut { get; private set; }
        public CancellationToken Token { get; private set; }
        public String ContextGuid { get; private set; }

        private Task SyncInstance_OnSyncDone(object sender, SyncDoneEventArgs e)
        {
            // Events with no connection or no source, events for another part, and events from
            // another connection are all dropped before any partition check.
            if (e == null || e.Connection == null || e.Connection.Source == null || e.SyncPart != EntityPart || e?.Connection.HashId != HashId)
                return Task.CompletedTask;

            try
            {
                // These six parts complete the wait whatever partition the event carries. Any
                // other part must also match PartitionId: a waiter on partition 3 ignores a done
                // event for partition 2 of the same part.
                var category = e?.SyncPart == EntityPart.CustomerGroup ||
                                e?.SyncPart == EntityPart.CustomerTitle ||
                                e?.SyncPart == EntityPart.TafsilGroup ||
                                e?.SyncPart == EntityPart.ProductGroup ||
                                e?.SyncPart == EntityPart.Depot ||
                                e?.SyncPart == EntityPart.ProductVahed;

                // The null-conditional calls skip completion once Dispose has set TaskCompletion
                // to null.
                if (category) TaskCompletion?.TrySetResult(true);

                else if (e.PartitionId == PartitionId) TaskCompletion?.TrySetResult(true);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);

            }
            return Task.CompletedTask;
        }

        public void Dispose()
        {
            try
            {
                // Cancelling first ends any pending completion as cancelled before the field is
                // cleared.
                TaskCompletion?.TrySetCanceled();
                TaskCompletion = null;
                WebContextHolder.GetWebContextHolder(ContextGuid).Sync.OnSyncDone -= SyncInstance_OnSyncDone;
                WebContextHolder.GetWebContextHolder(ContextGuid).Sync.OnSyncResetDone -= SyncInstance_OnSyncResetDone;

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);

            }
        }

        public async Task<bool> WaitForSyncDonePacket()
        {
            try
            {
                // A cancelled Token ends the delay without throwing, so both cancellation and
                // timeout return false.
                if (await Task.WhenAny(TaskCompletion.Task, Task.Delay(TimeOut, Token)) == TaskCompletion.Task)
                {
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return false;
            }
        }

        private Task SyncInstance_OnSyncResetDone(object sender, SyncResetDoneEventArgs e)
        {
            try
            {
                if (e == null || e.Connection == null || e.Connection.Source == null || e.SyncPart != EntityPart || e?.Connection.HashId != HashId)
                    return Task.CompletedTask;

                // A reset-done event for the watched part and connection completes the wait
                // regardless of partition.
                if (e.SyncPart == EntityPart && e.Connection.HashId == HashId)
                {
                    TaskCompletion.TrySetResult(true);
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);

            }
            return Task.CompletedTask;
        }
    }
}
