/*
 * Contract describing a calling line by ComputerName, DeviceNumber and LineNumber, with its Number
 * string, an IsCo flag and a CashierGuid.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting.Crm
{
    public interface ICallingLine : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        string ComputerName { get; set; }
        Int16 DeviceNumber { get; set; }
        Int16 LineNumber { get; set; }
        string Number { get; set; }
        bool IsCo { get; set; }
        Guid CashierGuid { get; set; }
    }
}
