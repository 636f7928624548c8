/*
 * Data holder for one named product attribute value, with Guid, Status, Modified and a MasterGuid;
 * no behaviour.
 */
using PacketParser.Entities.Interfaces;
using System;

namespace PacketParser.Entities
{


    public class WebProductAttributeValue : IProductAttributeValue
    {
        public Guid Guid { get; set; }
        public string Name { get; set; }

        public DateTime Modified { get; set; }
        public bool Status { get; set; }
        public Guid MasterGuid { get; set; }
    }

}
