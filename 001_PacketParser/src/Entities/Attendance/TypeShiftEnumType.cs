
/*
 * Shift kinds as short codes with display names.
 */
namespace PacketParser.Entities.Attendance
{
    public enum TypeShiftEnumType : short
    {
        /// <summary>
        /// None is 0 and the next six count up from it, so Normal is 1 and HelpCircle is 6.
        /// </summary>
        [PersianName("")]
        None =0 ,

        [PersianName("شیفت عادی")]
        Normal ,
        [PersianName("شیفت شناور")]
        Shenavar ,
        [PersianName("شیفت چرخشی 24-48")]
        Circle24_48 ,
        [PersianName("شیفت چرخشی 12_24")]
        Circle12_24 ,
        [PersianName("شیفت چرخشی 25 روزه")]
        Circle25Roze ,
        [PersianName("راهنمای شیفت چرخشی")]
        HelpCircle ,
         /// <summary>
         /// Surcease and AllCircle jump to 11 and 100, which leaves 7 to 10 unused.
         /// </summary>
         [PersianName("شیفت استراحت")]
        Surcease=11,
        [PersianName("شیفت چرخشی")]
        AllCircle=100 

    }

    
}
