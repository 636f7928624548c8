/*
 * Keeps an in-memory map of values by key next to a second map of last-access times, and evicts
 * entries that have been idle longer than CachingTime seconds. UpdateTimeAsync stores or refreshes
 * an entry and, under a one-slot semaphore, starts a background sweep if none is running.
 * TryGetValue and GetAll also refresh timestamps, which gives each entry a sliding lifetime. The
 * sweep runs every 30 seconds while entities is non-empty, removes expired keys through Clear,
 * which raises OnCollect and OnCollectValues, and restarts itself if new entries arrived while it
 * was stopping. Every removal path deletes from both maps, which keeps them in step.
 */
using Serilog;


using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.Caching
{
    public class TimingCache<Key, T> : PacketParser.Entities.Interfaces.INpDisposable where T : class
    {
        /// <summary>
        /// Raised by Clear with the keys it removed and by ClearAll with every timed key; the tasks
        /// returned by handlers are not awaited.
        /// </summary>
        public event Func<object, List<Key>, Task> OnCollect;
        /// <summary>
        /// Raised only by Clear, with the removed values in the same order as the keys it reports
        /// through OnCollect.
        /// </summary>
        public event Func<object, List<T>, Task> OnCollectValues;
        string _contextGuid;
        PacketParser.Mapping.IItemAsyncMapper<T, T> _defaiultMapping;
        Task _CollectEntity;
        /// <summary>
        /// True while a sweep is scheduled or running. UpdateTimeAsync and the sweep's finally
        /// block read and set it under sem, so a second sweep is not started while one is active.
        /// </summary>
        bool isRunning;

        /// <summary>
        /// False for the listed primitive-like types, where a new item simply replaces the cached
        /// one; true otherwise, where the mapper is given both objects and the existing cached
        /// instance stays stored.
        /// </summary>
        bool isNewable;

        private ConcurrentDictionary<Key, T> entities = new ConcurrentDictionary<Key, T>();
        /// <summary>
        /// Last access time per key, which the sweep compares against DateTime.Now.
        /// </summary>
        private ConcurrentDictionary<Key, DateTime> timeDic = new ConcurrentDictionary<Key, DateTime>();

        private readonly SemaphoreSlim sem = new SemaphoreSlim(1, 1);
        public TimingCache(string contextGuid,PacketParser.Mapping.IItemAsyncMapper<T, T> defaultMapping,int CachingTimeSecends)
        {
            // Records progress so the logged message shows which step failed; the exception is
            // then rethrown, so construction fails.
            int line = 0;
            try
            {
                _contextGuid = contextGuid;
                line = 2;
                _defaiultMapping = defaultMapping;
                line = 3;
                CachingTime = CachingTimeSecends;
                line = 4;
                if (typeof(T)==typeof(Guid)
                        || typeof(T) == typeof(DateTime)
                        || typeof(T) == typeof(string)
                        || typeof(T) == typeof(short)
                        || typeof(T) == typeof(int)
                        || typeof(T) == typeof(long)
                        || typeof(T) == typeof(decimal)
                        || typeof(T) == typeof(double)
                        || typeof(T) == typeof(float)
                        || typeof(T) == typeof(bool)
                        || typeof(T) == typeof(byte))
                {
                    isNewable = false;
                }
                else
                {
                    isNewable = true;
                }
                // This check runs after the fields are assigned; the line variable then holds 4,
                // so the log reads "Line:4" before the rethrow.
                if (defaultMapping == null)
                {
                    throw new Exception($"defaultMapping is null!!//Line:{line}");
                }


            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, "Line:" + line, ".ctor", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Caching\\TimingCache.cs", 55);
                throw;
            }
        }
        public int Count()
        {

            return entities.Count;


        }
        /// <summary>
        /// Idle limit in seconds; an entry expires only when its age is strictly greater than this
        /// value.
        /// </summary>
        public int CachingTime
        {
            get;
            set;
        }


        public async Task UpdateTimeAsync(Key key, T item,string tranName = "")
        {
            // Only this method checks IsDisposed; reads and removals on a disposed cache simply
            // see empty maps.
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }
            int line = 0;
            try
            {
                line = 1;
                // The timestamp is refreshed even when item is null, which keeps an existing entry
                // alive without changing its value or starting a sweep.
                if (!timeDic.TryGetValue(key, out DateTime t1))
                {
                    line = 2;
                    timeDic.TryAdd(key, DateTime.Now);
                }
                else
                {
                    line = 3;
                    timeDic.TryUpdate(key, DateTime.Now, t1);

                }
                line = 4;
                if (item != null && !(item as object).Equals(null))
                {
                    line = 5;

                    // https://stackoverflow.com/questions/34849035/does-concurrentdictionary-addorupdate-guarantee-atomicity/34850036#34850036
                    entities.TryRemove(key, out T cachedItem);
                    line = 6;
                    if (cachedItem != null && !(cachedItem as object).Equals(null))
                    {
                        line = 7;
                        // Reference comparison, since T is a class; when the same instance is
                        // passed back, the cached object is kept and the mapper is not called.
                        if (cachedItem != item)
                        {
                            line = 8;
                            if (isNewable == true)
                            {
                                // The cached instance, not item, is what gets stored below, so
                                // callers already holding that object keep the same reference.
                                await _defaiultMapping.MapAsync(_contextGuid, item, cachedItem,tranName);
                            }
                            else
                            {
                                cachedItem = item;
                            }

                        }
                        line = 10;
                    }
                    else
                    {
                        cachedItem = item;
                    }
                    line = 11;
                    entities.TryAdd(key, cachedItem);
                    line = 12;

                    // The semaphore makes this check-and-start atomic with the sweep's own
                    // shutdown check, so a needed sweep is not skipped or started twice.
                    await sem.WaitAsync();
                    try
                    {
                        line = 13;
                        if (!isRunning)
                        {
                            line = 14;
                            isRunning = true;
                            line = 15;
                            // CollectEntity is async void, so the task stored here completes at
                            // the sweep's first await, not when its loop ends.
                            _CollectEntity = Task.Run(CollectEntity);
                        }
                        line = 17;
                    }
                    finally
                    {
                        sem.Release();
                    }


                    line = 20;


                }
                line = 21;
            }
            catch (ThreadAbortException) { throw; }
            catch (Exception ex)
            {
                // Any other failure is logged with the last step reached and the item's text, and
                // is not rethrown.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line} item:{(item?.ToString() ?? "Null")}", "UpdateTimeAsync", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Caching\\TimingCache.cs", 131);
            }
        }


        /// <summary>
        /// Sweep loop: each pass takes the timed keys, collects those idle longer than CachingTime
        /// seconds, removes them through Clear, then waits 30 seconds. With CachingTime 60 and a
        /// key last touched at t=0, the key is removed by the first pass after t=60, which is
        /// between 60 and 90 seconds after that touch.
        /// </summary>
        private async void CollectEntity()
        {
            try
            {
                isRunning = true;
                while (entities?.Count > 0)
                {
                    // ConcurrentDictionary.Keys returns a snapshot, so keys added during this pass
                    // are checked on the next one.
                    var timeDicKeys = timeDic.Keys;

                    List<Key> res = new List<Key>();
                    foreach (var item in timeDicKeys)
                    {
                        // A key removed since the snapshot fails this lookup and is skipped.
                        if (timeDic.TryGetValue(item,out DateTime t))
                        {
                            if ((DateTime.Now - t).TotalSeconds > CachingTime)
                            {
                                res.Add(item);
                            }
                        }
                        
                    }
                    if (res?.Count > 0 )
                    {
                        Clear(res);

                    }
                    // The interval is a fixed 30 seconds regardless of CachingTime, so even a
                    // short CachingTime can leave an entry up to one interval longer.
                    await Task.Delay(30000);
                }

                return;
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, "", "CollectEntity", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Caching\\TimingCache.cs", 159);
            }
            finally
            {
                // Between the loop seeing an empty cache and isRunning turning false,
                // UpdateTimeAsync can add an entry yet still see isRunning as true. Rechecking the
                // count here under sem starts a new sweep for that entry.
                await sem.WaitAsync();
                try
                {
                    isRunning = false;
                    if (entities?.Count > 0)
                    {
                        isRunning = true;
                        _CollectEntity = Task.Run(CollectEntity);
                    }
                }
                finally
                {
                    sem.Release();
                }
            }
        }

        public bool TryRemove(Key key, out T item)
        {
            // Removes the key from both maps without raising OnCollect or OnCollectValues.
            timeDic.TryRemove(key, out _);
            return entities.TryRemove(key, out item);
        }

        public void Clear(IEnumerable<Key> items)
        {
            try
            {
                // With no timed keys, nothing is removed and neither event is raised.
                if (timeDic?.Count > 0)
                {
                    List<T> values = new List<T>();
                    List<Key> keys = new List<Key>();
                    if (items != null && items.Count() > 0)
                    {
                        foreach (var item in items)
                        {
                            // Only keys still present in timeDic are removed and reported; null
                            // keys and unknown keys are skipped.
                            if (item != null && timeDic.ContainsKey(item))
                            {
                                timeDic.TryRemove(item, out DateTime _);
                                entities.TryRemove(item, out T value);
                                // If entities held no value for the key, null is added, which
                                // keeps values aligned by index with keys.
                                values.Add(value);
                                keys.Add(item);
                            }

                        }

                    }
                    // The Task that Invoke returns is not awaited, so Clear returns before
                    // asynchronous handlers finish; both events fire even when keys is empty.
                    OnCollect?.Invoke(this, keys);
                    OnCollectValues?.Invoke(this, values);
                }

            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Clear", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Caching\\TimingCache.cs", 195);
            }

        }
        public bool TryGetValue(Key key, out T ret)
        {

            // Returns a miss before the dictionary lookup, which would throw on a null key.
            if (key == null)
            {
                ret = null;
                return false;
            }

            bool res = entities.TryGetValue(key, out ret);
            if (res)
            {
                // A hit pushes expiry back. If another thread changed the time first, TryUpdate
                // fails, but that newer time already applies.
                if (timeDic.TryGetValue(key, out DateTime lastTime))
                    timeDic.TryUpdate(key, DateTime.Now, lastTime);
            }
            return res;
        }

        internal void Remove(Key item)
        {
            timeDic.TryRemove(item, out _);
            entities.TryRemove(item, out _);

        }
        public void ClearAll(bool fireCollectEvent = true)
        {
            using (Entities.JaegerMonitor jaegerMonitor = new Entities.JaegerMonitor("ClearAll", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Caching\\TimingCache.cs", 60000))
            {
                try
                {
                    // Raises only OnCollect, with every timed key, and only when requested and a
                    // handler is attached; OnCollectValues is not raised here.
                    if (fireCollectEvent && OnCollect != null)
                    {
                        if (timeDic?.Count() > 0)
                        {
                            List<Key> lst = timeDic.Keys?.ToList();

                            OnCollect?.Invoke(this, lst);
                        }
                    }
                    timeDic.Clear();
                    entities.Clear();
                    return;
                }
                catch (Exception ex)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, "", "ClearAll", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Caching\\TimingCache.cs", 236);
                }
            }
        }
        public List<T> GetAll()
        {
            // Reading everything counts as access: every timed key is stamped with the current
            // time, which postpones expiry for all entries.
            foreach (var item in timeDic.Keys)
            {
                timeDic.AddOrUpdate(item, DateTime.Now, (key, value) => { return DateTime.Now; });
            }
            // Returns a separate list, so later changes to the cache do not alter it.
            return entities.Values?.ToList();
        }
        public void Dispose()
        {
            try
            {
                // Repeated calls return at once.
                if (IsDisposed)
                {
                    return;
                }
                IsDisposed = true;

                // Emptying entities makes a running sweep exit at its next check; no events are
                // raised.
                timeDic.Clear();
                entities.Clear();
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Dispose", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Caching\\TimingCache.cs", 260);
            }

        }

        public bool IsDisposed { get; private set; }
    }
}
