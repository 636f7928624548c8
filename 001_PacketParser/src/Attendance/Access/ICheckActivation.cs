using System.Threading.Tasks;
using PacketParser.BusinessLayer;
using PacketParser.Entities;

namespace PacketParser.Attendance.Access
{
    /// <summary>
    /// Licence check of the attendance (Hozor) package, handed in by the calling program through
    /// <see cref="AccessLevelClass.LkActivation"/>.
    /// </summary>
    public interface ICheckActivation
    {
        Task<ReturnedSaveFuncInfoWithValue<Level_Hozor>> CheckActivation_Hozor();

        ReturnedSaveFuncInfoWithValue<HozoorPackage> GetHozorType();
    }
}
