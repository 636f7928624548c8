/*
 * Waits for a delete response from the Sync object of the WebContextHolder found through
 * ContextGuid. A response matches only if its entity part, partition and connection hash match the
 * values given to the constructor. The wait returns true when a match completes the source before
 * TimeOut milliseconds pass, and false on timeout, cancellation or error. Dispose clears the
 * source and detaches the handler.
 */
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;
using System;
using System.Threading;
using System.Threading.Tasks;


namespace PacketParser.TransferLayer
{

    public class GetDeleteResponsePacket : IDisposable, IHasContext
    {
        private long HashId { get; set; }

        private int PartitionId { get; set; }
        private int TimeOut { get; set; }

        private CancellationToken Token { get; set; }

        private EntityPart EntityPart { get; set; }

        public string ContextGuid { get; set; }

        public GetDeleteResponsePacket(long hashId, int partitionId, int timeOut, CancellationToken token, EntityPart entityPart, string contextGuid)
        {
            HashId = hashId;
            PartitionId = partitionId;
            TimeOut = timeOut;
            Token = token;
            EntityPart = entityPart;
            ContextGuid = contextGuid;
        }


        /// <summary>
        /// TimeOut is passed to Task.Delay unchanged, so it is in milliseconds. If the token is
        /// cancelled, the cancelled delay wins WhenAny and the method returns false.
        /// </summary>
        public async Task<bool> WaitForDeleteDonePacket()
        {
            try
            {
                // Each call adds a subscription, and Dispose removes one.
                WebContextHolder.GetWebContextHolder(ContextGuid).Sync.OnDeleteResponse += SyncInstance_OnDeleteResponse;
                TaskCompletion = new TaskCompletionSource<bool>();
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


        /// <summary>
        /// Events without a connection source are ignored. Otherwise all three of SyncPart,
        /// PartitionId and HashId must equal this waiter's values.
        /// </summary>
        private Task SyncInstance_OnDeleteResponse(object sender, DeleteResponseEventArgs e)
        {

            if (e?.Connection?.Source == null)
            {
                return Task.CompletedTask;
            }

            if (e?.SyncPart == EntityPart
                   && e?.PartitionId == PartitionId
                     && e?.Connection?.HashId == HashId)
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

            return Task.CompletedTask;
        }


        #region member

        private TaskCompletionSource<bool> TaskCompletion = new TaskCompletionSource<bool>();


        #endregion /member

        public void Dispose()
        {
            using (new JaegerMonitor())
                {
                    try
                    {
                        // Once the source is null, a late event reaches
                        // TaskCompletion?.TrySetResult and does nothing.
                        TaskCompletion = null;
                        WebContextHolder.GetWebContextHolder(ContextGuid).Sync.OnDeleteResponse -= SyncInstance_OnDeleteResponse;
                    }
                    catch (Exception ex)
                    {
                        WebErrorLog.ErrorLogInstance.StartLog(ex);
                    }
                }
        }

    }
}
