/*
 * Waits either for a sync-reset-done event from the shared Sync instance matching a connection
 * hash and entity part, or for a timeout in milliseconds. Unlike GetSyncDonePacket, the handler is
 * subscribed at the start of each wait and removed in the finally block, so the class needs no
 * Dispose.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using PacketParser.Entities;
using PacketParser.EventArgs;

namespace PacketParser.TransferLayer
{
    public class GetSyncResetDonePacket
    {
        private int HashId { get; set; }

        private int TimeOut { get; set; }

        private CancellationToken Token { get; set; }

        private EntityPart EntityPart { get; set; }

        private TaskCompletionSource<bool> TaskCompletion = new TaskCompletionSource<bool>();

        public GetSyncResetDonePacket(int hashId, int timeOut, CancellationToken token, EntityPart entityPart)
        {
            HashId = hashId;
            TimeOut = timeOut;
            Token = token;
            EntityPart = entityPart;
        }

        public async Task<bool> WaitForSyncDonePacket()
        {
            try
            {
                Sync.SyncInstance.OnSyncResetDone += SyncInstance_OnSyncResetDone;
                TaskCompletion = new TaskCompletionSource<bool>();
                // The delay runs inside Task.Run. If the token is cancelled, that task ends
                // cancelled and WhenAny returns it, which gives false.
                var result = await Task.WhenAny(TaskCompletion.Task, Task.Run(async () =>
                {
                    await Task.Delay(TimeOut, Token);
                }));
                if (result == TaskCompletion.Task)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return false;
            }
            finally
            {
                Sync.SyncInstance.OnSyncResetDone -= SyncInstance_OnSyncResetDone;
            }
        }

        private async Task SyncInstance_OnSyncResetDone(object? sender, SyncResetDoneEventArgs e)
        {
            try
            {
                // Nothing here is null-checked: a null event argument or connection throws, the
                // outer catch logs it, and that event does not complete the wait.
                if (e.SyncPart == EntityPart && e.Connection.HashId == HashId)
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
    }
}
