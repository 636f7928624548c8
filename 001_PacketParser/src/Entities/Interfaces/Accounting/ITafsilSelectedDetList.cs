/*
 * Entry under a MasterGuid with an Int16 HType and a Description.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface ITafsilSelectedDetList : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        /// <summary>
        /// HType is a raw Int16 here, unlike the HesabType enum used for HType on ITafsil.
        /// </summary>
        Int16 HType { get; set; }
        Guid MasterGuid { get; set; }
        string Description { get; set; }
    }
}
