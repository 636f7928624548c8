/*
 * Plain record for a WebResidStatus entry implementing IResidStatus, holding a Guid, modification
 * time, Name, Description and a Status flag that starts false.
 */
using System;
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.Interfaces.Accounting;

namespace PacketParser.Entities
{
    public class WebResidStatus : IResidStatus
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public string Name { get; set; }
        public bool Status { get; set; }
        public string Description { get; set; }
    }
}
