/*
 * Holds one customer card: its name, number and pass, linked to a customer through CusGuid, with
 * start and expiry dates and an active flag.
 */
using Entities.Interfaces;
using PacketParser.Entities.Interfaces;
using System;
using System.ComponentModel;

namespace PacketParser.Entities
{
    public class WebCusCard : ICusCard, IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public Guid CusGuid { get; set; }
        public string CardName { get; set; }
        public string CardNo { get; set; }
        /// <summary>
        /// Marked obsolete as an error, so any code that still reads or writes this property fails
        /// to compile.
        /// </summary>
        [Obsolete("", true)]
        public string STDesc { get; set; }
        [Obsolete("", true)]
        public string STName { get; set; }
        [Obsolete("", true)]
        public string CusCode { get; set; }
        [Obsolete("", true)]
        public string CusName { get; set; }
        public string Pass { get; set; }

        public DateTime DateStart { get; set; }
        public DateTime DateExpire { get; set; }
        /// <summary>
        /// New cards start active, and the attribute records true as the default for serializers
        /// that look at it.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
        public string Description { get; set; }

    }
}
