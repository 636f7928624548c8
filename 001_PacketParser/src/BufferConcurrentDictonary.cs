/*
 * Caches values by key and drops entries that have not been written for a set number of minutes.
 * Every SetValue stamps the key's write time in a second dictionary and starts StartDisposeTimer
 * without awaiting it. A flag keeps one sweep loop in flight at a time. That loop waits the
 * window, removes keys that are expired or have no stamp, and schedules itself again while any
 * entries remain.
 */
using PacketParser.Entities;
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser
{
    public class BufferConcurrentDictonary<T, U> : IDisposable
    {

        private ConcurrentDictionary<T, U> _dic = new ConcurrentDictionary<T, U>();
        ConcurrentDictionary<T, DateTime> _dic_Modified = new ConcurrentDictionary<T, DateTime>();
        CancellationTokenSource _token = new CancellationTokenSource();

        bool _DisposeIsRunning = false;
        /// <summary>
        /// Eviction window, used both as the delay before each sweep and as the age limit an entry
        /// may reach.
        /// </summary>
        Int16 _BufferringMinutes = 5;
        public BufferConcurrentDictonary(Int16 BufferringMinutes = 5)
        {
            _BufferringMinutes = BufferringMinutes;
        }
        public bool GetValue(T Key, out U value)
        {
            return _dic.TryGetValue(Key, out value);

        }
        public bool SetValue(T Key, U Value)
        {
            _dic_Modified[Key] = DateTime.Now;

            _dic[Key] = Value;

            StartDisposeTimer();
            return true;
        }

        private async Task StartDisposeTimer()
        {
            if (_DisposeIsRunning)
                return;
            _DisposeIsRunning = true;
            try
            {
                // With the default 5 minutes this waits 300000 ms. An entry written 3 minutes
                // before the sweep is only 3 minutes old, so it survives and is removed at the
                // next sweep, when it is 8 minutes old.
                await Task.Delay(_BufferringMinutes * 60 * 1000, _token.Token);
                foreach (var item in _dic.Keys)
                {
                    DateTime DicTime;
                    if (!_dic_Modified.TryGetValue(item, out DicTime))
                    {
                        _dic.TryRemove(item, out _);
                        continue;
                    }

                    if (DicTime.AddMinutes(_BufferringMinutes) <= DateTime.Now)
                    {
                        _dic.TryRemove(item, out _);
                        _dic_Modified.TryRemove(item, out _);
                    }
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                _DisposeIsRunning = false;
            }
            if (_dic?.Count > 0)
                StartDisposeTimer();

        }
        public void Dispose()
        {
        }
    }
}
