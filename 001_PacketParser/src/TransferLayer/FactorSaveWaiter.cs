/*
 * Pairs an outgoing order save with its later response. Each waiter registers a completion source
 * under the order's Guid in a dictionary shared by all instances. SendSaveRequest waits on that
 * source against a timeout, and the static OnSaveRespose completes matching entries as responses
 * arrive. Only SendSaveRequest's finally block removes an entry, so each waiter should be awaited
 * through it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PacketParser.Entities;
using PacketParser.EventArgs;

namespace PacketParser.TransferLayer
{
    public class FactorSaveWaiter
    {
        public FactorSaveWaiter(WebOrder order, CancellationToken Token = new CancellationToken(), int timeout = 30)
        {
            _order = order;
            // The field initializer has already created _factorSaveSource. A second waiter for the
            // same Guid overwrites this entry.
            dic_Tasks[order.Guid] = _factorSaveSource;
            _token = Token;
            // timeout is in seconds; the default 30 becomes 30000 ms for Task.Delay.
            _timeOut = timeout * 1000;
        }

        public async Task<SaveResponse> SendSaveRequest()
        {
            try
            {
                var tasks = new List<Task>
                {
                    _factorSaveSource.Task,
                    Task.Delay(_timeOut, _token)
                };
                // WhenAny does not throw when the token cancels the delay; it returns the
                // cancelled delay, which takes the else branch and yields a failed response.
                var result = await Task.WhenAny(tasks);
                if (result == _factorSaveSource.Task)
                {
                    return _factorSaveSource.Task.Result;
                }
                else
                {
                    return new SaveResponse { SaveResultStatus = false };
                }
            }
            catch (TimeoutException ex)
            {
                return new SaveResponse { SaveResultStatus = false };
            }
            catch (OperationCanceledException ex)
            {
                return new SaveResponse { SaveResultStatus = false };
            }
            finally
            {
                ((ICollection<KeyValuePair<Guid, TaskCompletionSource<SaveResponse>>>)dic_Tasks).Remove(new KeyValuePair<Guid, TaskCompletionSource<SaveResponse>>(_order.Guid, _factorSaveSource));
            }
        }

        public static async Task OnSaveRespose(List<SaveResponse> items)
        {
            try
            {
                if (items != null && items.Any())
                {
                    foreach (SaveResponse response in items)
                    {
                        if (dic_Tasks.TryGetValue(response.Guid, out TaskCompletionSource<SaveResponse> task))
                        {
                            // TrySetResult ignores a repeated response for an already completed
                            // waiter, and Guids with no waiter are skipped. A response that
                            // arrives before SendSaveRequest awaits still counts.
                            task.TrySetResult(response);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Shared by all waiters. The finally block removes an entry only when both the Guid and
        /// the completion source still match, so it never drops a newer waiter registered under the
        /// same Guid.
        /// </summary>
        private static ConcurrentDictionary<Guid, TaskCompletionSource<SaveResponse>> dic_Tasks = new ConcurrentDictionary<Guid, TaskCompletionSource<SaveResponse>>();
        private TaskCompletionSource<SaveResponse> _factorSaveSource = new TaskCompletionSource<SaveResponse>();

        private CancellationToken _token;
        private int _timeOut;
        private WebOrder _order;
    }
}
