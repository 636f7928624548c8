/*
 * Keeps running packet statistics for each connection, keyed by HashId, in a static dictionary
 * shared by the process. The static SaveLogReceived and SaveLogSend entry points find or create
 * the ConnectionLogger for a hash id and hand the packet to the matching instance method. That
 * method finds or creates a ConnectionLoggerDets for the packet's type, in the received or the
 * sent dictionary, and updates its counters. GetAll returns the logger for a hash id so its two
 * lists can be read. The save and lookup methods catch and log exceptions instead of passing them
 * to the caller.
 */
using PacketParser.EventArgs;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace PacketParser.Entities
{
    public class ConnectionLogger : Interfaces.IConnectionLogger
    {
        /// <summary>
        /// One entry per PacketType; ConcurrentDictionary lets packets from several threads update
        /// the same logger.
        /// </summary>
        private ConcurrentDictionary<PacketType , ConnectionLoggerDets> _LogReceived = new ConcurrentDictionary<PacketType, ConnectionLoggerDets>();
        private ConcurrentDictionary<PacketType, ConnectionLoggerDets> _LogSend = new ConcurrentDictionary<PacketType, ConnectionLoggerDets>();

        public long HashId { get; set; }
        /// <summary>
        /// Returns a snapshot list of the current per-type entries. Assignments to this property
        /// and LogSendDets are ignored.
        /// </summary>
        public List<ConnectionLoggerDets> LogReceivedDets {
            get
            {
                return _LogReceived.Values?.ToList();
            }
            set { }
        }
        public List<ConnectionLoggerDets> LogSendDets {
            get
            {
                return _LogSend.Values?.ToList();
            }
            set { }
        }

        /// <summary>
        /// The int hash id widens to the dictionary's long key, so it reaches the same entry as
        /// SaveLogSend called with the same value. TryGetValue comes first to avoid allocating a
        /// logger on the common path. When the logger is missing, GetOrAdd returns whichever
        /// instance won if two threads raced, so both threads update one logger.
        /// </summary>
        public static void SaveLogReceived(int hashId , Packet packet , string connectionUniqueId, long elapsedMiliseconds)
        {
            using (new JaegerMonitor($"SaveLogReceived"))
            {
                try
                {
                    _dic.TryGetValue(hashId, out ConnectionLogger val);
                    if (val == null)
                    {
                        val = new ConnectionLogger() { HashId = hashId };
                        val = _dic.GetOrAdd(hashId, val);
                    }
                    val.SaveLogReceived(packet, connectionUniqueId , elapsedMiliseconds);
                    return;
                }
                catch(Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }
            }
        }
        private void SaveLogReceived(Packet packet, string connectionUniqueId, long elapsedMiliseconds)
        {
            using (new JaegerMonitor($"SaveLogReceived"))
            {
                try
                {
                    if (packet == null)
                        return;
                    // Uses the same lookup-then-GetOrAdd pattern as the static method, keyed by
                    // packet type; a null packet is ignored.
                    _LogReceived.TryGetValue(packet.PacketType, out ConnectionLoggerDets revnt);
                    if (revnt == null)
                    {
                        revnt = new ConnectionLoggerDets();
                        revnt = _LogReceived.GetOrAdd(packet.PacketType, revnt);
                    }
                    revnt.ProgressPacket(packet, connectionUniqueId, elapsedMiliseconds);
                    return;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }
            }
        }
        /// <summary>
        /// Mirrors the received path but writes into the sent dictionary.
        /// </summary>
        private void SaveLogSend(Packet packet , string connectionUniqueId, long elapsedMiliseconds)
        {
            using (new JaegerMonitor($"SaveLogSend"))
            {
                try
                {
                    if (packet == null)
                        return;
                    _LogSend.TryGetValue(packet.PacketType, out ConnectionLoggerDets revnt);
                    if (revnt == null)
                    {
                        revnt = new ConnectionLoggerDets();
                        revnt = _LogSend.GetOrAdd(packet.PacketType, revnt);
                    }
                    revnt.ProgressPacket(packet, connectionUniqueId, elapsedMiliseconds);
                    return;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }
            }

        }

        #region static
        /// <summary>
        /// Shared across all connections; nothing in this class removes entries from it.
        /// </summary>
        private static readonly ConcurrentDictionary<long, ConnectionLogger> _dic = new ConcurrentDictionary<long, ConnectionLogger>();
        public static void SaveLogSend(long hashId, Packet packet , string connectionUniqueId, long elapsedMiliseconds)
        {
            using (new JaegerMonitor($"SaveLogSend"))
            {
                try
                {
                    _dic.TryGetValue(hashId, out ConnectionLogger val);
                    if (val == null)
                    {
                        val = new ConnectionLogger() { HashId = hashId };
                        val = _dic.GetOrAdd(hashId, val);
                    }
                    val.SaveLogSend(packet, connectionUniqueId, elapsedMiliseconds);
                    return;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }
            }
        }
        /// <summary>
        /// Returns null when no packet has yet been logged for the hash id, or when the lookup
        /// throws.
        /// </summary>
        public static ConnectionLogger GetAll(int hashId)
        {
            using (new JaegerMonitor($"GetAll"))
            {
                try
                {
                    _dic.TryGetValue(hashId, out ConnectionLogger val);
                    return val;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }
            }
            return null;
        }

        #endregion
    }


}
