/*
 * Contract for a cashier account that ties a user to optional default sandogh, depot, visitor,
 * customer and up to four bank records. It adds All*Access flags, a short LoginAccess value and a
 * list of CashierTime entries.
 */
using System;
using System.Collections.Generic;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface ICashier : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        Guid UserGuid { get; set; }
        string Name { get; set; }
        string UserName { get; set; }
        /// <summary>
        /// The password is held as hashed bytes, not as text. The hashing scheme is not fixed by
        /// this contract.
        /// </summary>
        byte[] HashedPassword { get; set; }
        string Description { get; set; }
        DateTime DateM { get; set; }
        /// <summary>
        /// A null in these nullable links means no record is set, while the non-nullable UserGuid
        /// always holds a value, which may be Guid.Empty.
        /// </summary>
        Guid? SandoghGuid { get; set; }
        Guid? DepotGuid { get; set; }
        Guid? VisitorGuid { get; set; }
        Guid? BankGuid1 { get; set; }
        Guid? BankGuid2 { get; set; }
        Guid? BankGuid3 { get; set; }
        Guid? BankGuid4 { get; set; }
        Guid? CusGuid { get; set; }
        Guid? DefaultCusGroup { get; set; }
        bool AllVisitorAccess { get; set; }
        bool AllSandoghsAccess { get; set; }
        bool AllDepotsAccess { get; set; }
        bool AllBanksAccess { get; set; }
        short LoginAccess { get; set; }
        /// <summary>
        /// The list has a setter, so it can be null unless an implementation initializes it.
        /// </summary>
        List<CashierTime> CashierTime { get; set; }
        Guid? ReceptionSmsCustomerGuid { get; set; }
        Guid? PardakhtSmsCustomerGuid { get; set; }
    }
}
