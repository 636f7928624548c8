/*
 * One member row of a product selection, pointing to the product by PrdGuid and to its owning
 * selection by MasterGuid, with no behaviour of its own.
 */
using PacketParser.Entities.Interfaces.Accounting;
using System;
using System.ComponentModel;


namespace PacketParser.Entities
{
    public class WebPrdSelectedDetList : IPrdSelectedDetList
    {
        public Guid Guid { get; set; }
        public System.DateTime Modified { get; set; }
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
        public Guid PrdGuid { get; set; }
        public Guid MasterGuid { get; set; }
        public string Description { get; set; }
    }
}
