/*
 * Holds a StartNode id, a list of NextNodes ids, an optional ResourceGuid and a ForeColor string.
 */
using System;
using System.Collections.Generic;

namespace PacketParser.Entities.MetaData
{
    public class SanadStatusReportMetaData
    {
        public List<Int32> NextNodes { get; set; }
        public Int32 StartNode { get; set; }
        public Guid? ResourceGuid { get; set; }
        public string ForeColor { get; set; }
    }
}
