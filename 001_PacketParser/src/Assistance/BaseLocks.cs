/*
 * Hands out one lock item per string key, creating it on first request and keeping it in a timing
 * cache whose collect event disposes the items it hands back. GetSemaphoreAsync and GetItemAsync
 * share the same lookup-or-create path over _locks. The first returns only the item's semaphore;
 * the second returns the whole item, whose token can be linked to caller tokens. Both log failures
 * and remove the key, so the next call builds a fresh item.
 */
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.Assistance
{
    public class BaseLocks
    {
        public BaseLocks(int cachingTimeSeconds = 60)
        {
            // Each instance names its cache with a new GUID, and the caching time in seconds
            // defaults to 60.
            _locks = new TimingCache<string, MapperItemContainer<LockItem>>(Guid.NewGuid().ToString(), new MapperItemContainer<LockItem>(), cachingTimeSeconds);

            _locks.OnCollectValues += _locks_OnCollect;

            // Disposes every LockItem the cache reports as collected, which cancels its token
            // source; errors are logged rather than thrown.
            async Task _locks_OnCollect(object sender, List<MapperItemContainer<LockItem>> items)
            {
                try
                {
                    if (items?.Any() == true)
                    {
                        foreach (var item in items)
                        {
                            item?.Value?.Dispose();
                        }
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }


        protected TimingCache<string, MapperItemContainer<LockItem>> _locks;

        private readonly SemaphoreSlim _createLock = new SemaphoreSlim(1, 1);


        /// <summary>
        /// 只用於控制lock
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public virtual async Task<SemaphoreSlim?> GetSemaphoreAsync(string guid, string tranName = "")
        {
            MapperItemContainer<LockItem>? ret = null;

            try
            {
                if (_locks.TryGetValue(guid, out ret) && ret != null)
                {
                    return ret.Value.Semaphore;
                }

                await _createLock.WaitAsync();
                try
                {
                    if (_locks.TryGetValue(guid, out ret) && ret != null)
                    {
                        return ret.Value.Semaphore;
                    }

                    ret = new MapperItemContainer<LockItem>();
                    ret.Value = new LockItem();

                    await _locks.UpdateTimeAsync(guid, ret, tranName);
                }
                finally
                {
                    _createLock.Release();
                }
            }
            catch (Exception ex)
            {
                // Any failure removes the key so a broken entry is not reused; errors about an
                // already disposed semaphore are expected after collection and are not logged.
                _locks.TryRemove(guid, out _);

                if (ex.Message.Contains("The semaphore has been disposed") == false)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }


            return ret?.Value?.Semaphore;
        }

        public virtual async Task<LockItem?> GetItemAsync(string guid, string tranName, params CancellationToken[] tokens)
        {
            MapperItemContainer<LockItem>? ret = null;

            try
            {
                if (_locks.TryGetValue(guid, out ret) && ret != null)
                {
                    return ret.Value;
                }

                await _createLock.WaitAsync();
                try
                {
                    if (_locks.TryGetValue(guid, out ret) && ret != null)
                    {
                        return ret.Value;
                    }

                    ret = new MapperItemContainer<LockItem>();
                    // Caller tokens are used only when the item is first built; a later call for a
                    // cached key gets the existing item, and its tokens are not linked.
                    ret.Value = new LockItem(tokens);

                    await _locks.UpdateTimeAsync(guid, ret, tranName);
                }
                finally
                {
                    _createLock.Release();
                }
            }
            catch (Exception ex)
            {
                _locks.TryRemove(guid, out _);
                if (ex.Message.Contains("The semaphore has been disposed") == false)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }

            return ret?.Value;
        }
    }
}
