/*
 * Collects keyed items in a buffer and hands them to DataReady subscribers in batches. A batch
 * goes out when more than _maxCollections items are held, when the timeout loop wakes, or when
 * FlushAsync is called. Add runs under sem. It stores the item, may start a batch in the
 * background, and starts the timeout loop again if it has stopped. RaiseDataReadyAsync runs under
 * semReady, so two drains never overlap. Dispose sets IsDisposed and drops the buffer, after which
 * Add and every raise return without doing anything.
 */
using PacketParser.Entities;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser
{
    public class CollectionWatcher<K, T> : IDisposable where T : class
    {
        /// <summary>
        /// Keyed buffer of pending items. TryAdd keeps the first item for a key, so a second item
        /// with the same key is dropped until the first has been drained. Dispose sets this to
        /// null, and Count() reports 0 in that case.
        /// </summary>
        private ConcurrentDictionary<K, T> _dic;
        private readonly int _timeOutMiliSeconds;
        private readonly short _maxCollections;
        /// <summary>
        /// Stays true while a TimeOutTask loop is running; Add reads it to decide whether to start
        /// a new loop.
        /// </summary>
        private bool TimeOutEnable = false;
        public event Func<object, List<T>, Task> DataReady;
        /// <summary>
        /// sem lets only one Add run at a time; semReady lets only one drain and handler call run
        /// at a time.
        /// </summary>
        SemaphoreSlim sem = new SemaphoreSlim(1, 1);
        SemaphoreSlim semReady = new SemaphoreSlim(1, 1);

        public CollectionWatcher(int TimeOutMiliSeconds, short MaxCollections, Mapping.IItemAsyncMapper<T, T> defaultMapping)
        {
            try
            {
                _timeOutMiliSeconds = TimeOutMiliSeconds;
                _maxCollections = MaxCollections;
                // Add starts the loop again whenever it is not running, so this first start does
                // not need any items to be present.
                Task.Run(async () =>
                {
                    await TimeOutTask();
                });
                _dic = new ConcurrentDictionary<K, T>();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "");
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Loops while items remain. Each pass waits the timeout and then drains. With a 500 ms
        /// timeout, an item added at t=0 is delivered at about 500 ms; the next check then sees 0
        /// items, the loop ends and the flag is cleared.
        /// </summary>
        private async Task TimeOutTask()
        {
            while (Count() > 0)
            {
                try
                {
                    TimeOutEnable = true;
                    await Task.Delay(_timeOutMiliSeconds);
                    await RaiseDataReadyAsync();
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                }
            }
            TimeOutEnable = false;
        }

        /// <summary>
        /// Null items and calls after Dispose return at once without being logged.
        /// </summary>
        public async Task Add(K key, T item)
        {
            int line = 0;
            if (IsDisposed)
            {
                return;
            }
            if (item == null)
            {
                return;
            }

            try
            {
                await sem.WaitAsync();
                line = 1;
                _dic.TryAdd(key, item);
                // With _maxCollections of 10, the 11th distinct key triggers a drain. The drain is
                // not awaited, so Add does not hold sem while the handler runs.
                if (_dic.Count() > _maxCollections)
                {
                    line = 4;
                    Task.Run(() => RaiseDataReadyAsync());
                }

                if (Count() > 0)
                {
                    if (!TimeOutEnable)//if task is finished then fire it again
                    {
                        line = 5;
                        Task.Run(async () =>
                        {
                            await TimeOutTask();
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"add(IEnumerable<T> items) Line:{line}");
            }
            finally
            {
                sem.Release();
            }
        }

        /// <summary>
        /// The keys are copied with ToList before TryRemove, so items added during the drain stay
        /// for the next batch. If there is no subscriber, nothing is removed and the items stay
        /// buffered.
        /// </summary>
        private async Task RaiseDataReadyAsync()
        {
            await semReady.WaitAsync();
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                if (DataReady == null)
                {
                    return;
                }
                if (_dic == null || _dic.Count() <= 0)
                {
                    return;
                }

                var lst = new List<T>();
                foreach (var key in _dic.Keys.ToList())
                {
                    if (_dic.TryRemove(key, out var value))
                    {
                        lst.Add(value);
                    }
                }
                // The handler is awaited while semReady is held, so the next drain waits until it
                // finishes. Handler exceptions are logged, and the removed items are not put back.
                await DataReady(this, lst);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "");
            }
            finally
            {
                semReady.Release();
            }
        }

        public int Count()
        {
            return _dic?.Count ?? 0;
        }

        /// <summary>
        /// Drains at once, whatever the count or timeout.
        /// </summary>
        public async Task FlushAsync()
        {
            await RaiseDataReadyAsync();
        }

        /// <summary>
        /// Items still buffered are discarded, not delivered. A second call does nothing.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                IsDisposed = true;
                _dic?.Clear();
                _dic = null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "");
            }
        }
    }
}
