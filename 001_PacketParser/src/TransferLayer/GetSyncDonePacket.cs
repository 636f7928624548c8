/*
 * Waits either for a sync-done event from the shared Sync instance matching a connection hash,
 * partition and entity part, or for a timeout in milliseconds. WaitForSyncDonePacket subscribes a
 * handler that completes a completion source on a match. The handler is detached only in Dispose,
 * so callers should dispose the object. Each call to the wait method adds another subscription.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using PacketParser.Entities;
using PacketParser.EventArgs;

namespace PacketParser.TransferLayer
{
    public class GetSyncDonePacket : IDisposable
    {
        private int HashId { get; set; }

        private int PartitionId { get; set; }

        private int TimeOut { get; set; }

        private CancellationToken Token { get; set; }

        private EntityPart EntityPart { get; set; }

        private TaskCompletionSource<bool> TaskCompletion = new TaskCompletionSource<bool>();

        public GetSyncDonePacket(int hashId, int partitionId, int timeOut, CancellationToken token, EntityPart entityPart)
        {
            HashId = hashId;
            PartitionId = partitionId;
            TimeOut = timeOut;
            Token = token;
            EntityPart = entityPart;
        }

        public async Task<bool> WaitForSyncDonePacket()
        {
            try
            {
                Sync.SyncInstance.OnSyncDone += SyncInstance_OnSyncDone;
                TaskCompletion = new TaskCompletionSource<bool>();
                // If the token is cancelled, the delay ends as a cancelled task rather than an
                // exception, so the method returns false. An OperationCanceledException that is
                // caught below is rethrown, not logged.
                var result = await Task.WhenAny(TaskCompletion.Task, Task.Delay(TimeOut, Token));
                if (result == TaskCompletion.Task)
                {
                    return true;
                }
                return false;
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return false;
            }
        }

        private async Task SyncInstance_OnSyncDone(object? sender, SyncDoneEventArgs e)
        {
            try
            {
                // All four conditions must hold: a non-null connection source, the same entity
                // part, the same partition and the same connection hash. The null-conditional
                // operators make a null event argument simply fail the test.
                if (e?.Connection?.Source != null && e?.SyncPart == EntityPart && e?.PartitionId == PartitionId && e?.Connection?.HashId == HashId)
                {
                    try
                    {
                        TaskCompletion?.TrySetResult(true);
                    }
                    catch (Exception ex)
                    {
                        WebErrorLog.ErrorLogInstance.StartLog(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public void Dispose()
        {
            using var per = new PerfMonitor();
            try
            {
                // Clearing the source turns the handler's null-conditional call into a no-op for
                // any event that arrives before the handler is detached.
                TaskCompletion = null;
                Sync.SyncInstance.OnSyncDone -= SyncInstance_OnSyncDone;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
