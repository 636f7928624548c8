/*
 * Per-connection transfer summary keyed by a lower-case hashId. It holds the user, a disconnect
 * count, long received and sent totals, the last connection and sync times, the source and an
 * online flag.
 */
using System;

namespace PacketParser.Entities.Interfaces
{
    public interface ILastDataTransferCrm
    {
        long hashId { get; set; }
        int DepUserId { get; set; }
        string Username { get; set; }
        int DisconnectedCount { get; set; }
        long SumRecieved { get; set; }
        long SumSent { get; set; }
        DateTime LastConnectionTime { get; set; }
        ENSource Source { get; set; }
        DateTime LastSync { get; set; }
        bool IsOnline { get; set; }
    }
}
