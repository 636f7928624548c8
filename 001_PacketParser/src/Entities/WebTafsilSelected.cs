/*
 * Selected record with code, title and optional Type, holding WebTafsilSelectedDetList rows. Each
 * row points to a header by HGuid and HType and to a master by MasterGuid.
 */
using PacketParser.Entities.Interfaces.Accounting;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace PacketParser.Entities
{
   
    public class WebTafsilSelected : ITafsilSelected
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public string Code { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// Nullable Int16, while a row's HType is always a non-null Int16.
        /// </summary>
        public Int16? Type { get; set; }
        public Guid UGuid { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// New instances start with Status true. The attribute states the same default.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
        /// <summary>
        /// Null until assigned. An empty list and a missing list are different states.
        /// </summary>
        public List<WebTafsilSelectedDetList> DetList { get; set; }
    }

    public class WebTafsilSelectedDetList : ITafsilSelectedDetList
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public Guid HGuid { get; set; }
        public Int16 HType { get; set; }
        public Guid MasterGuid { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Rows also start with Status true.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
    }

}
