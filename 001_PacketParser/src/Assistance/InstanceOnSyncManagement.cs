/*
 * Tracks which parts of a multi-part packet have arrived, keyed by the packet's Guid, and reports
 * when every part is in. Two static concurrent dictionaries, one for PacketManager and one for
 * ResetPacketManager, hold separate InnerContainer sets shared by all callers in the process. Each
 * container counts distinct part ids under a lock, and an entry is removed once complete, so a
 * later packet reusing the same Guid starts a fresh count.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using PacketParser.Entities;

namespace PacketParser.Assistance
{
    public class InstanceOnSyncManagement
    {
        /// <summary>
        /// Holds the distinct part ids seen for one Guid; the packet is complete when the number of
        /// distinct ids equals the expected total.
        /// </summary>
        class InnerContainer
        {
            private int _max { get; set; }

            private List<int> _packetIds = new List<int>();

            public InnerContainer(int max)
            {
                _max = max;
            }

            bool PacketCompelete()
            {
                try
                {
                    if (_packetIds.Count == _max)
                    {
                        return true;
                    }

                    return false;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return false;
                }
            }

            public bool AddPacketId(int packetId)
            {
                try
                {
                    // The lock serializes callers holding the same container, so the Contains
                    // check and Add cannot interleave and a duplicate id is counted once.
                    lock (_packetIds)
                    {
                        if (!_packetIds.Contains(packetId))
                        {
                            _packetIds.Add(packetId);
                        }

                        return this.PacketCompelete();
                    }
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return false;
                }
            }
        }

        private static ConcurrentDictionary<Guid, InnerContainer> Dic_Packet =
            new ConcurrentDictionary<Guid, InnerContainer>();

        private static ConcurrentDictionary<Guid, InnerContainer> Dic_Reset_Packet =
            new ConcurrentDictionary<Guid, InnerContainer>();

        /// <summary>
        /// Returns true only for the call that completes the packet: with MaxLength 3, ids 0, 1, 1,
        /// 2 give false, false, false, true. Passing Result false discards any progress for the
        /// Guid and returns false. MaxLength of 1 or less means a single-part packet and returns
        /// true at once.
        /// </summary>
        public static bool PacketManager(int PacketId, int MaxLength, Guid PacketGuid, bool Result = true)
        {
            try
            {
                if (Result == false)
                {
                    Dic_Packet.TryRemove(PacketGuid, out _);

                    return false;
                }

                // An empty Guid is only logged; it still keys a shared entry, so all such packets
                // count into the same container.
                if (PacketGuid == Guid.Empty)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(new Exception("PacketGuid  is empty"));
                }

                if (MaxLength <= 1)
                {
                    return true;
                }

                if (Dic_Packet.ContainsKey(PacketGuid) == false)
                {
                    // GetOrAdd returns a container another thread may have added since the
                    // ContainsKey check, so both calls count into one set.
                    var  container   = Dic_Packet.GetOrAdd(PacketGuid, new InnerContainer(MaxLength));
                    bool ReturnValue = container.AddPacketId(PacketId);

                    Dic_Packet.TryAdd(PacketGuid, container);
                    if (ReturnValue == true)
                    {
                        // Removing on completion lets the same Guid be tracked again from zero.
                        Dic_Packet.TryRemove(PacketGuid, out _);
                    }

                    return ReturnValue;
                }
                else
                {
                    Dic_Packet.TryGetValue(PacketGuid, out var container);
                    bool ReturnValue = container.AddPacketId(PacketId);
                    if (ReturnValue == true)
                    {
                        Dic_Packet.TryRemove(PacketGuid, out _);
                    }

                    return ReturnValue;
                }
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return false;
            }
        }

        /// <summary>
        /// Uses its own dictionary and returns true for the first part seen of a Guid and false for
        /// later ones. With MaxLength 3 and ids 0, 1, 2 the results are true, false, false; the
        /// entry is then removed, so a fourth call with that Guid returns true again. A single-part
        /// packet or an empty Guid returns true at once.
        /// </summary>
        public static bool ResetPacketManager(int PacketId, int MaxLength,
            Guid PacketGuid)
        {
            try
            {
                if (MaxLength <= 1 || PacketGuid == Guid.Empty)
                {
                    return true;
                }

                if (Dic_Reset_Packet.ContainsKey(PacketGuid) == false)
                {
                    var container = Dic_Reset_Packet.GetOrAdd(PacketGuid, new InnerContainer(MaxLength));
                    container.AddPacketId(PacketId);

                    Dic_Reset_Packet.TryAdd(PacketGuid, container);
                    return true;
                }
                else
                {
                    Dic_Reset_Packet.TryGetValue(PacketGuid, out var container);
                    if (container.AddPacketId(PacketId) == true)
                    {
                        Dic_Reset_Packet.TryRemove(PacketGuid, out _);
                    }

                    return false;
                }
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return false;
            }
        }
    }
}
