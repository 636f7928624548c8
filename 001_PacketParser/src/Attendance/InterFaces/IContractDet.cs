using System;
using PacketParser.Entities.Attendance;

namespace PacketParser.Attendance.InterFaces
{
    /// <summary>
    /// One pay item of an employment contract. Members as implemented by WebAttContractDetail.
    /// </summary>
    public interface IContractDet
    {
        decimal Account { get; set; }
        string Desc { get; set; }
        string Formula { get; set; }
        int HesabId { get; set; }
        bool Insurance { get; set; }
        bool IsDecrease { get; set; }
        string Name { get; set; }
        short Order { get; set; }
        int Privilege { get; set; }
        bool Taxable { get; set; }
        short TypeAccount { get; set; }
        decimal nValue { get; set; }
    }
}
