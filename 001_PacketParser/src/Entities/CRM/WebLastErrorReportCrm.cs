/*
 * Plain data object deriving from Serializable<WebLastErrorReportCrm> and implementing
 * ILastErrorReportCrm. It holds a counter, a version, class and function names, a short Source, a
 * serial and a hash.
 */
using System;
using PacketParser.Entities.Interfaces;

namespace PacketParser.Entities.CRM
{
    public class WebLastErrorReportCrm : Serializable<WebLastErrorReportCrm>, ILastErrorReportCrm
    {
        public int Counter { get; set; }
        public string Version { get; set; }
        public string ClassName { get; set; }
        public string FuncName { get; set; }
        public short Source { get; set; }
        public long LKSerial { get; set; }
        public int HashAll { get; set; }
    }
}
