/*
 * Holds a Guid, Name and Status triple; Status starts true through its initializer, matching its
 * DefaultValue attribute.
 */
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.Interfaces.Accounting;
using System;
using System.ComponentModel;

namespace PacketParser.Entities
{
    public class WebHesabType : IHasJustGuid, IHasStatus, IHesabType
    {
        #region Props
        public Guid Guid { get; set; }
        public string Name { get; set; }
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
        #endregion
    }
}
