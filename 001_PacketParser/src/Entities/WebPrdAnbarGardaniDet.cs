/*
 * Plain data row linked to its header by MasterGuid and to a product by PrdGuid, holding two
 * decimal quantities, a unit price and an optional real amount; it has no behaviour and travels
 * inside the header's DetList.
 */
using System;
using System.Text.Json;
using PacketParser.Entities.Interfaces.Accounting;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PacketParser.Entities
{
    public class WebPrdAnbarGardaniDet : IPrdAnbarGardaniDet
    { 
        public Guid Guid { get; set; }
        public System.DateTime Modified { get; set; }
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
        public Guid MasterGuid { get; set; }
        public Guid PrdGuid { get; set; }
        public Guid DptGuid { get; set; }
        public decimal QtKasr { get; set; }
        public decimal QtEzafe { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal KasrSum { get; }
        public decimal EzafeSum { get; }
        public decimal? QtRealAmount { get; set; }
    }
}
