/*
 * Waits for the execute-query response that matches one connection hash id and one packet
 * reference id. The constructor subscribes to the context's OnExecuteQueryResponse event. The
 * handler completes the shared TaskCompletionSource when both ids match. WaitForQueryResponse
 * races that task against a timeout and unsubscribes in its finally block, so each instance serves
 * a single wait.
 */
using PacketParser.Entities;
using PacketParser.EventArgs;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.TransferLayer
{
    public class GetQueryResponse
    {
        /// <summary>
        /// Completed at most once, because TrySetResult ignores any later matching response.
        /// </summary>
        public TaskCompletionSource<ExecuteQueryResponseEventArgs> taskCompletionSource = new TaskCompletionSource<ExecuteQueryResponseEventArgs>();
        private long _hashId { get; set; }
        private Guid _refId { get; set; }
        private WebContextHolder _context;

        public GetQueryResponse(WebContextHolder context, long hashId, Guid refId)
        {
            _hashId = hashId;
            _refId = refId;
            _context = context;
            // Removing the handler before adding it keeps this instance subscribed at most once.
            context.WebExecuteQuery.OnExecuteQueryResponse -= QueryInstance_OnExecuteQueryResponse;
            context.WebExecuteQuery.OnExecuteQueryResponse += QueryInstance_OnExecuteQueryResponse;

        }

        public async Task<ExecuteQueryResponseEventArgs> WaitForQueryResponse(CancellationToken Token, int timeout = 30)
        {
            using var web = new JaegerMonitor();

            try
            {
                // timeout is in seconds, so the default is 30 seconds. If the delay wins, either
                // by elapsing or because Token was cancelled, WhenAny does not throw and the
                // method returns null.
                if (await Task.WhenAny(taskCompletionSource.Task, Task.Delay(TimeSpan.FromSeconds(timeout), Token)) == taskCompletionSource.Task)
                    return await taskCompletionSource.Task;

                return null;
            }
            catch (System.TimeoutException e)
            {
                throw e;
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
            finally
            {
                _context.WebExecuteQuery.OnExecuteQueryResponse -= QueryInstance_OnExecuteQueryResponse;
            }
        }

        private Task QueryInstance_OnExecuteQueryResponse(object sender, ConnectionEventArgs<ExecuteQueryResponseEventArgs> e)
        {
            try
            {
                // Single throws unless ConnectionData holds exactly one item. That exception is
                // logged, the completion source stays unset, and the wait then runs until its
                // timeout.
                if (e.Connection.HashId == _hashId && e.PacketReferenceId == _refId)
                    taskCompletionSource.TrySetResult(e.ConnectionData.Single());
            }
            catch (Exception ex)
            {
                Serilog.Log.Error(ex, "");
            }

            return Task.CompletedTask;
        }
    }
}
