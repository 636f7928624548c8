/*
 * Holds a buffered packet's raw bytes together with its hash id, insert time, type and action.
 */
using System;

namespace PacketParser.Entities
{
    public class BufferPascket
    {
        public int HashId { get; set; }
        public DateTime InsertTime { get; set; }
        public byte[] Content { get; set; }
        public PacketType PacketType { get; set; }
        public PacketAction PacketAction { get; set; }
    }
}
