/*
 * Serializable metadata holding a single decimal Account value.
 */
using System;

namespace PacketParser.Entities.MetaData
{
    public class PardakhtHavaleMetaData:Serializable<PardakhtHavaleMetaData>
    {
        public decimal Account { get; set; }
    }
}
