/*
 * Records that one detail of an entity was checked as debit or credit for a given report type;
 * DateM defaults to the time of construction and Status starts true.
 */
using PacketParser.Entities.Interfaces.Accounting;
using PacketParser.Entities.Interfaces;
using System;
using System.ComponentModel;

namespace PacketParser.Entities
{
    public class WebCheckedSave : ICheckedSave
    {
        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }

        public DateTime DateM { get; set; } = DateTime.Now;

        public Guid EntityGuid { get; set; }

        public Guid DetailGuid { get; set; }

        public bool IsDebit { get; set; }

        public checkedTablReportType ReportType { get; set; }

        [DefaultValue(true)]
        public bool Status { get; set; } =  true;
    }
}
