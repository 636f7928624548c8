/*
 * A plain data record for one line of a delivery list that implements ITozieListDetail. It links a
 * MasterGuid to an AsGuid whose kind is given by AsType.
 */
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.Interfaces.Accounting.TozieList;
using System;

namespace PacketParser.Entities
{
    public class WebTozieListDetail : ITozieListDetail
    {
        public Guid Guid { get; set; }

        public Guid MasterGuid { get; set; }

        public Guid AsGuid { get; set; }

        public Document AsType { get; set; }

        public DateTime Modified { get; set; }

        public bool Status { get; set; }

    }
}
