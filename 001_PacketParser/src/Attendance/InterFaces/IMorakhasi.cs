using System;
using PacketParser.Entities.Attendance;

namespace PacketParser.Attendance.InterFaces
{
    /// <summary>
    /// The leave balance of a contract. Members as implemented by WebAttMorakhasi.
    /// </summary>
    public interface IMorakhasi
    {
        int GharardadId { get; set; }
        int SumVacationUsed { get; set; }
        int SumVacationSaati { get; set; }
        double SumVacationLeft { get; set; }
        string SumVacationSaatiEquivalentDay { get; set; }
    }
}
