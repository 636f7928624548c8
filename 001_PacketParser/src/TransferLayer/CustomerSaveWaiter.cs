/*
 * Waits, up to a timeout, for the server's save acknowledgement of one customer record. The
 * constructor stores this waiter's TaskCompletionSource in a static map keyed by the customer's
 * Guid and subscribes to the customer's OnSaveResponse event. The static OnSaveRespose entry point
 * completes sources found in that map, while the event handler completes the base class's Waiter
 * for EntityGuid. SendSaveRequest races the map's source against a delay and reports failure on
 * timeout or cancellation. Dispose unsubscribes and drops the map entry; until it runs, the static
 * map keeps the source reachable.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using System.Threading;
using PacketParser.EventArgs;
using PacketParser.Entities;
using PacketParser.Global;
using System.Runtime.CompilerServices;
using Serilog;

namespace PacketParser.TransferLayer
{
    public class CustomerSaveWaiter : Waiters.WaiterBase
    {
        bool _isDisposed;
        private CancellationToken _token;
        private int _timeOut;

        /// <summary>
        /// Shared by every instance, with one entry per customer Guid. A second waiter for the same
        /// customer replaces the first one's source in the map, after which the first waiter can
        /// only finish by timing out.
        /// </summary>
        private static ConcurrentDictionary<Guid, TaskCompletionSource<SaveResponse>> dic_Tasks =
            new ConcurrentDictionary<Guid, TaskCompletionSource<SaveResponse>>();

        private TaskCompletionSource<SaveResponse> _cusSaveSource = new TaskCompletionSource<SaveResponse>();
        private WebCus _cus;
        public Task<SaveResponse> GetSaveResponse()
        {
            return _cusSaveSource.Task;
        }

        /// <summary>
        /// The default timeout is 30000 ms, i.e. 30 seconds. Any exception during setup is logged
        /// and swallowed, which can leave the waiter unregistered or unsubscribed.
        /// </summary>
        public CustomerSaveWaiter(WebContextHolder context, Guid guid,
            CancellationToken Token = default, int timeout = 30000) :
            base(context, guid, Token, timeout, nameof(CustomerSaveWaiter))
        {
            try
            {
                _cus = context.WebCus;
                _token = Token;

                dic_Tasks[_cus.Guid] = _cusSaveSource;
                _timeOut = timeout;

                context.WebCus.OnSaveResponse += WebCus_OnSaveResponse; ;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Completes the base Waiter, not _cusSaveSource, when the batch contains EntityGuid. If
        /// the batch holds that Guid twice, SingleOrDefault throws, the error is logged and Waiter
        /// stays pending.
        /// </summary>
        Task WebCus_OnSaveResponse(object sender, SaveResponseEventArgs e)
        {
            try
            {
                if (e.SaveResponses.Any(x => x.Guid == EntityGuid))
                {
                    Waiter.TrySetResult(e.SaveResponses.SingleOrDefault(x => x.Guid == EntityGuid));
                }

            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// صبر می کند پاسخ دریافت شود
        /// </summary>
        /// <returns></returns>
        public async Task<SaveResponse> SendSaveRequest()
        {
            // With the default 30000 ms, a response arriving after 5 s is returned, while no
            // response by 30 s yields SaveResultStatus false. A cancelled token completes the
            // delay as cancelled, and WhenAny returns it without throwing, giving the same false
            // result.
            try
            {
                var timeoutTask = Task.Delay(_timeOut, _token);

                // صبر برای پاسخ
                var completedTask = await Task.WhenAny(_cusSaveSource.Task, timeoutTask);

                if (completedTask == _cusSaveSource.Task)
                {
                    return await _cusSaveSource.Task;
                }

                return new SaveResponse() { SaveResultStatus = false };
            }
            catch (TimeoutException)
            {
                return new SaveResponse()
                {
                    SaveResultStatus = false
                };
            }
            catch (OperationCanceledException)
            {
                return new SaveResponse()
                {
                    SaveResultStatus = false
                };
            }
        }

        /// <summary>
        /// فراخوانی هنگام ذخیره سازی - همه درخواست ها اینجا
        /// می آیند و در صورت تطابق آیدی می تواند نتیجه را ارائه دهد
        /// </summary>
        /// <param name="items"></param>
        public static void OnSaveRespose(List<SaveResponse> items)
        {
            // Null or empty input is ignored, responses whose Guid has no registered waiter are
            // dropped, and TrySetResult turns a repeated response for the same Guid into a no-op.
            try
            {
                if (items != null && items.Any())
                {
                    foreach (SaveResponse item in items)
                    {
                        // همه واترها در لیست واتر ها مپ
                        if (dic_Tasks.TryGetValue(item.Guid,
                             out TaskCompletionSource<SaveResponse> waiter))
                        {

                            waiter.TrySetResult(item); // رفع بلاک واتر گارد
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

        }
        public override void Dispose(bool disposing)
        {
            try
            {
                // The flag makes a second Dispose call return at once.
                if (_isDisposed)
                {
                    return;
                }

                _isDisposed = true;
                if (_cus != null)
                {
                    // The key-value Remove deletes the entry only while it still maps to this
                    // instance's source, so disposing an older waiter cannot remove a newer
                    // waiter's registration for the same customer.
                    _cus.OnSaveResponse -= WebCus_OnSaveResponse;
                    ((ICollection<KeyValuePair<Guid, TaskCompletionSource<SaveResponse>>>)dic_Tasks)
                        .Remove(new KeyValuePair<Guid, TaskCompletionSource<SaveResponse>>(_cus.Guid, _cusSaveSource));
                }
                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }


        }
    }
}
