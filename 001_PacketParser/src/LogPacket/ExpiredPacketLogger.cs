/*
 * Watches packet signatures against a processing deadline and reports the ones not marked as
 * handled in time. GetOrAdd registers a signature in the shared static queue with IsProcessed
 * false and starts a background task that waits the configured delay and then runs a callback.
 * MarkPacketAsProcced sets IsProcessed on the stored entry. The default callback logs an error
 * only if the entry is still unprocessed when the delay ends, so MarkPacketAsProcced must run
 * within that window to suppress it. Exceptions are sent to the web error log instead of being
 * thrown.
 */
namespace PacketParser.LogPacket
{
    using Serilog;

    using PacketParser.Entities;

    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public class ExpiredPacketLogger
    {

        /// <summary>
        /// Shared by all instances, and nothing in this class removes entries, so each signature is
        /// watched once and later registrations of it return early.
        /// </summary>
        public static ConcurrentDictionary<PacketSignature, ExpirationProperties> queue =
            new ConcurrentDictionary<PacketSignature, ExpirationProperties>();


        static List<string> _exceptions = new List<string>();
        private int delay = 300000;

        public ExpiredPacketLogger(int delay)
        {
            this.delay = delay;
        }

        public void GetOrAdd(PacketParser.Packet packet, Action<PacketSignature> action, bool isReceivedPacket,
            string actionString)
        {
            try
            {
                if (action == null)
                {
                    // The default callback captures actionString and isReceivedPacket from this
                    // first call and checks the signature's state only when the delay ends.
                    action = p =>
                    {

                        try
                        {
                            if (!queue.TryGetValue(p, out var properties)) return;
                            if (!properties.IsProcessed)
                            {
                                Serilog.Log.Error("Packet not processed." +
                                              "\r\n" + $"Type({p.Type}):{(p.Type).GetDisplay()}" +
                                              "\r\n" + $"Action({p.Action}):{actionString}" +
                                              "\r\n" + $"IsReceivedPacket:{isReceivedPacket}"
                                );
                            }
                        }
                        catch (Exception e)
                        {
                            PacketParser.Entities.WebErrorLog.Instance.StartLog(e);
                        }
                    };
                }
                var signature = new PacketSignature() { Action = packet.PacketActions, Type = packet.PacketType, IsReceivedPacket = isReceivedPacket };
                if (queue.TryGetValue(signature, out var val))
                {
                    return;
                }

                // ConcurrentDictionary.GetOrAdd keeps whichever entry is already stored, so the
                // timer starts only when that stored entry is still unprocessed.
                if (queue.GetOrAdd(signature, new ExpirationProperties()
                {
                    Action = action,
                    IsProcessed = false,
                    Timeout = Task.Delay(delay)
                }).IsProcessed == false)
                {
                    Task.Run(async () =>
                    {
                        try
                        {
                            await Task.Delay(delay);
                            action?.Invoke(new PacketSignature() { Action = packet.PacketActions, Type = packet.PacketType, IsReceivedPacket = isReceivedPacket });
                        }
                        catch (Exception e)
                        {
                            PacketParser.Entities.WebErrorLog.Instance.StartLog(e);
                        }
                    });
                }
            }
            catch (Exception e)
            {
                PacketParser.Entities.WebErrorLog.Instance.StartLog(e);
            }
        }

        public static void MarkPacketAsProcced(PacketType type, short action, bool isReceivedPacket)
        {
            try
            {
                var signature = new PacketSignature() { Action = action, Type = type, IsReceivedPacket = isReceivedPacket };
                if (queue.TryGetValue(signature, out var p))
                {
                    // ExpirationProperties is a class, so this changes the entry held in the queue
                    // rather than a copy.
                    p.IsProcessed = true;
                }
            }
            catch (Exception e)
            {
                PacketParser.Entities.WebErrorLog.Instance.StartLog(e);
            }
        }
    }

    /// <summary>
    /// Used as the queue key; as a struct it compares by its three field values, so a sent and a
    /// received packet with the same type and action are tracked separately.
    /// </summary>
    public struct PacketSignature
    {
        public bool IsReceivedPacket { get; set; }
        public PacketType Type { get; set; }
        public short Action { get; set; }
    }

    public class ExpirationProperties
    {
        internal Action<PacketSignature> Action { get; set; }
        internal Task Timeout { get; set; }
        public bool IsProcessed { get; set; }
    }
}
