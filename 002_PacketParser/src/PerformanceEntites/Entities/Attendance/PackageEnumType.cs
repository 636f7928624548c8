using static PacketParser.PersianNameAttribute;

namespace PerformanceEntites.Entities.Attendance
{
    public enum PackageEnumType : short
    {
        /// <summary>  شیفت های سفارشی برنامه ریزی شده  </summary> 
        [PersianName("شیفتهای برنامه ریزی شده")] 
        ProgrammableShift =- 1,
        /// <summary>  شیفت کار  </summary> 
        [PersianName("شیفت کاری")]
        TimeAttendance = 1,
       
        /// <summary>  همه شیفت ها  </summary> 
        [PersianName("تمامی شیفت ها")]
        AllShifts = 20,
        
        /// <summary> همه پکیج ها </summary> 
        [PersianName("تمامی پکیج ها")] 
        AllPackages = 50,     
        
        ///// <summary>  ماه  </summary>     
        [PersianName("ماهانه")] 
        Monthly= 51,
        
        ///// <summary>  دوره ای  </summary> 
        [PersianName("جلسه ای")]
        Periodic = 52,
        
    }
}
