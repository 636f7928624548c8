/*
 * Plain data record for a coded, titled selection of products owned by a user, with its members in
 * DetList; it has no constructor, so DetList stays null until assigned.
 */
using PacketParser.Entities.Interfaces.Accounting;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace PacketParser.Entities
{
    public class WebPrdSelected : IPrdSelected
    {
        public Guid Guid { get; set; }
        public System.DateTime Modified { get; set; }
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
        public string Code { get; set; }
        public string Title { get; set; }
        public short? Type { get; set; }
        public Guid UserGuid { get; set; }
        public string Description { get; set; }
        public List<WebPrdSelectedDetList> DetList { get; set; }
    }
}
