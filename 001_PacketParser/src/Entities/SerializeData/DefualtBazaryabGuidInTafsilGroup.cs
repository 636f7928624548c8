/*
 * Holds eight Guids, VisitorSell1 to 4 and VisitorBackSell1 to 4; any left unset stays Guid.Empty.
 */
using System;

namespace PacketParser.Entities.SerializeData
{
    public class DefualtBazaryabGuidInTafsilGroup
    {
        public Guid VisitorSell1 { get; set; }
        public Guid VisitorSell2 { get; set; }
        public Guid VisitorSell3 { get; set; }
        public Guid VisitorSell4 { get; set; }
        public Guid VisitorBackSell1 { get; set; }
        public Guid VisitorBackSell2 { get; set; }
        public Guid VisitorBackSell3 { get; set; }
        public Guid VisitorBackSell4 { get; set; }
    }
}
