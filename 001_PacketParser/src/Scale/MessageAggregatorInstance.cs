/*
 * Keeps one process-wide message aggregator per scale number in a concurrent dictionary.
 */
using System.Collections.Concurrent;

namespace PacketParser.Scale
{
    public static class MessageAggregatorInstance
    {
        private static ConcurrentDictionary<int, IMessageAggregator> _dic = new ConcurrentDictionary<int, IMessageAggregator>();

        /// <summary>
        /// Replaces any aggregator already registered for the number; a lookup between the remove
        /// and the add finds none.
        /// </summary>
        public static void SetMessageAggregatorInstance(int scaleNumber, IMessageAggregator messageAggregator)
        {
            _dic.TryRemove(scaleNumber, out var val);
            _dic.TryAdd(scaleNumber, messageAggregator);
        }

        public static IMessageAggregator GetInstance(int scaleNumber)
        {
            // Returns null when no aggregator is registered for the number.
            _dic.TryGetValue(scaleNumber, out var val);
            return val;
        }

    }    
}
