/*
 * Serializable records for a report definition and its parameter rows. WebReportGenerator holds
 * the title, the report content in Rpt, version numbers and a compatible-version range. It also
 * holds a list of WebReportGeneratorDet rows, each naming one filter parameter with its type and
 * order index.
 */
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.Interfaces.Accounting;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    public class WebReportGenerator : Serializable<WebReportGenerator>, IReportGenerator
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Rpt { get; set; }
        public int Version { get; set; }
        public DateTime LastUpdate { get; set; }
        public string CompatibleVerStart { get; set; }
        public string ComPatibleVerEnd { get; set; }
        /// <summary>
        /// The parameter rows for this report; there is no initializer, so the list is null until
        /// it is set.
        /// </summary>
        public List<WebReportGeneratorDet> webReportGeneratorDet { get; set; }
        public StiType? Type { get; set; }
        public Document? Document { get; set; }
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
    }

    public class WebReportGeneratorDet : Serializable<WebReportGeneratorDet>, IReportGeneratorDet
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public string ParameterName { get; set; }
        public EnReportGeneratorFilterType ParameterType { get; set; }
        public short OrderIndex { get; set; }
        /// <summary>
        /// Unlike the parent, Status here has no initializer, so new rows start false.
        /// </summary>
        public bool Status { get; set; }
    }

}
