
/*
 * Short-backed package and shift kinds with display names, using sparse explicit values.
 */
namespace PacketParser.Entities.Attendance
{
    public enum PackageEnumType : short
    {
        [PersianName("شیفتهای برنامه ریزی شده")]
        ProgrammableShift = -1,
        [PersianName("شیفت کاری")]
        TimeAttendance = 1,
        [PersianName("تمامی شیفت ها")]
        AllShifts = 20,
        [PersianName("تمامی پکیج ها")]
        AllPackages=50,
        /// <summary>
        /// Monthly and Periodic follow AllPackages implicitly and take 51 and 52, so changing
        /// AllPackages moves them too.
        /// </summary>
        [PersianName("ماهانه")]
        Monthly,
        [PersianName("جلسه ای")]
        Periodic,

        [PersianName("همه")]
        All = 100,
        
    }
}
