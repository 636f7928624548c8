/*
 * Room categories with Persian labels, stored as short but given no explicit values, so each takes
 * its position: SingleRoyal is 0 and TripleLux_T is 13. Inserting or reordering members shifts
 * every later number.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnRoomType : short
    {
        [PersianName("سینگل رویال")]
        SingleRoyal,

        [PersianName("دبل رویال")]
        DoubleRoyal,

        [PersianName("توئین رویال")]
        TweeneRoyal,

        [PersianName("تریپل (D) رویال")]
        TripleRoyal_D,

        [PersianName(" تریپل (T) رویال")]
        TripleRoyal_T,

        [PersianName("کانکت رویال")]
        RoyalConnect,


        [PersianName("سینگل لوکس")]
        LuxurySingle,

        [PersianName("دبل لوکس")]
        DoubleLuxury,

        [PersianName("توئین لوکس")]
        TwinLuxury,

        [PersianName("سوئیت لوکس")]
        TriplLux_D,


        [PersianName("تریپل لوکس D")]
        LuxurySuite,

        [PersianName("کانکت لوکس")]
        LuxuryConnection,

        [PersianName("سوییت دوبلکس")]
        DuplexSuite,

        [PersianName("تریپل لوکس T")]
        TripleLux_T,

        /// <summary>
        /// None comes last, at 14, and its label reads as all rooms.
        /// </summary>
        [PersianName("همه اتاق ها")]
        None
       
    }
}
