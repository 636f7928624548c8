/*
 * Serializable metadata holding a single decimal Account value.
 */
using System;

namespace PacketParser.Entities.MetaData
{
    public class ReceptionHavaleMetaData: Serializable<ReceptionHavaleMetaData>
    {
        public decimal Account { get; set; }
    }
}
