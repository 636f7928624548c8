/*
 * Contract for an account record with an int code, an ENMahiat value, a System flag, a balance, a
 * date and a GardeshHesab byte array.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IKol : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        string Name { get; set; }
        /// <summary>
        /// GroupGuid is get-only, so it cannot be reassigned through this contract.
        /// </summary>
        Guid GroupGuid { get; }
        ENMahiat Mahiat { get; set; }
        int Code { get; set; }
        string Description { get; set; }
        bool System { get; set; }
        decimal Account { get; set; }
        DateTime DateM { get; set; }
        byte[] GardeshHesab { get; set; }
    }
}
