/*
 * Collects items from any thread in a ConcurrentBag and passes them to the DataReady handlers in
 * batches. A batch goes out as soon as the bag holds more than the maximum. Otherwise a background
 * loop sends whatever has gathered once every timeout period, for as long as anything is left. The
 * loop ends when the bag is empty, Add starts it again, and TimeOutEnable tells whether it is
 * running. Errors are logged with StartLog and never reach the caller.
 */
using PacketParser.Entities;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PacketParser
{
    public class CollectionWatcher<T>
    {
        private readonly int _timeOutMiliSeconds;
        private readonly short _maxCollections;
        private Task _TimeOutData;
        private bool TimeOutEnable;
        public event Func<object, List<T>, Task> DataReady;
        private ConcurrentBag<T> _list = new ConcurrentBag<T>();

        public CollectionWatcher(int TimeOutMiliSeconds, short MaxCollections)
        {
            _timeOutMiliSeconds = TimeOutMiliSeconds;
            _maxCollections = MaxCollections;
            _TimeOutData = Task.Run(async () => await TimeOutTask());
        }

        /// <summary>
        /// Sets the flag, waits, then sends, and checks the count again only after each send. Items
        /// that stay because no DataReady handler is attached keep the loop waking up.
        /// </summary>
        private async Task TimeOutTask()
        {
            while(Count() > 0)
            {
                try
                {
                    TimeOutEnable = true;
                    await Task.Delay(_timeOutMiliSeconds);
                    await RaiseDataReadyAsync();
                }
                catch (Exception ex)
                {
                    ex.StartLog("", "TimeOutTask");
                }
            }
            TimeOutEnable = false;
        }


        public async Task Add(IEnumerable<T> items)
        {
            // theStep records how far the method got, so the logged message shows where an
            // exception came from.
            int theStep = 0;
            try
            {
                theStep = 1;
                if (items?.Count() > 0)
                {
                    theStep = 2;
                    // Null elements are skipped here, while Add(T) adds its item as given.
                    foreach (var item in items)
                    {
                        if (item != null)
                            _list.Add(item);
                    }
                    theStep = 3;
                    // With a maximum of 100, the batch starts when the 101st item lands. It is not
                    // awaited, so Add can return before the handlers finish.
                    if (_list.Count > _maxCollections)
                    {
                        theStep = 4;
                        RaiseDataReadyAsync();
                    }
                    // The constructor's loop ends at once on an empty bag, so the first Add that
                    // leaves items behind starts it here.
                    if (Count() > 0 && !TimeOutEnable)
                    {
                        theStep = 5;
                        _TimeOutData = Task.Run(async () => await TimeOutTask());
                    }

                }
            }
            catch(Exception ex)
            {
                ex.StartLog($"add(IEnumerable<T> items) Line:{theStep}", "Add");
            }
        }

        public async Task Add(T item)
        {
            int theStep = 0;
            try
            {
                theStep = 1;
                _list.Add(item);
                theStep = 2;
                if (_list.Count > _maxCollections)
                {
                    theStep = 3;
                    RaiseDataReadyAsync();
                }
                theStep = 4;
                if (Count() > 0 && !TimeOutEnable)
                {
                    theStep = 5;
                    _TimeOutData = Task.Run(async () => await TimeOutTask());
                }
                theStep = 6;

            }
            catch (Exception ex)
            {
                ex.StartLog($"Add(T item) Line:{theStep}", "Add");
            }

        }

        /// <summary>
        /// Drains the bag with TryTake into a new list before calling the handlers, so items added
        /// after the drain wait for the next batch. With no handler, nothing is taken.
        /// </summary>
        private async Task RaiseDataReadyAsync()
        {
            try
            {
                if (DataReady == null)
                    return;
                if (_list == null || _list.Count <= 0)
                    return;
                
                var _tmp = new List<T>();
                while (_list.TryTake(out var _item))
                    _tmp.Add(_item);
                await DataReady(this, _tmp);
            }
            catch (Exception ex)
            {
                ex.StartLog("", "RaiseDataReadyAsync");
            }
        }

        public int Count()
        {
            return _list?.Count ?? 0;
        }

        /// <summary>
        /// Sends whatever is in the bag now, without waiting for the timer or the maximum.
        /// </summary>
        public async Task FlushAsync()
        {
            await RaiseDataReadyAsync();
        }
    }
}
