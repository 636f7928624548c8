/*
 * Record with an Int64 ID2, DateM, Date1 and Date2, a ResidState, Price, Qt, Beyane and Mandeh
 * amounts, product model, color and serial text, Problems and Darkhast text, a StatusId, and
 * nullable GuidVahed, TafsilGuid and CashierGuid links.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IResid : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        Int64 ID2 { get; set; }
        DateTime DateM { get; set; }
        string Description { get; set; }
        DateTime Date1 { get; set; }
        DateTime Date2 { get; set; }
        Guid? GuidVahed { get; set; }
        ResidState State { get; set; }
        decimal Price { get; set; }
        decimal Qt { get; set; }
        decimal Beyane { get; set; }
        decimal Mandeh { get; set; }
        string PrdModel { get; set; }
        string PrdColor { get; set; }
        string PrdSerial { get; set; }
        Guid? TafsilGuid { get; set; }
        string Problems { get; set; }
        string Darkhast { get; set; }
        short StatusId { get; set; }
        Guid? CashierGuid { get; set; }
    }
}
