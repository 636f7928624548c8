using static PacketParser.PersianNameAttribute;

namespace PerformanceEntites.Entities.Attendance
{
    public enum TypeShiftEnumType : short
    {
        [PersianName("")]
        None=0,  

        /// <summary>  نوع شیفت عادی </summary> 
        [PersianName("شیفت عادی")]
        Normal=1,

        /// <summary>  نوع شیفت شناور </summary>
        [PersianName("شیفت شناور")]
        Shenavar=2,

        /// <summary>  نوع شیفت چرخشی 24 , 48  </summary>
        [PersianName("شیفت چرخشی 24-48")]
        Circle24_48 =3,

        /// <summary>  نوع شیفت چرخشی 12,24   </summary>  
        [PersianName("شیفت چرخشی 12_24")]
        Circle12_24=4,

        /// <summary>  نوع شیفت چرخشی 25 , روز </summary>
        [PersianName("شیفت چرخشی 25 روزه")]
        Circle25Roze=5,

        /// <summary>  نوع شیفت راهنمای شیفت های چرخشی  </summary>
        [PersianName("راهنمای شیفت چرخشی")]
        HelpCircle=6,

        /// <summary>  شیفت استراحت  </summary>
        [PersianName("شیفت استراحت")]
        Surcease=11,

        /// <summary>  شیفت های تمامی شیفت های چرخشی </summary>  
        [PersianName("شیفت چرخشی")]
        AllCircle=100,
    }
}
