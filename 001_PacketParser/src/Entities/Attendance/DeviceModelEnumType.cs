
/*
 * Lists device models as int codes, and each carries a PersianName display string that mostly
 * repeats its identifier.
 */
namespace PacketParser.Entities.Attendance
{
    /// <summary>
    /// Codes are grouped by hundreds: 9001–9003, 9101–9102, 9201–9204 and 9301–9306, then 9400 and
    /// 9500. A new model fits its group by taking the next free code inside that group.
    /// </summary>
    public enum DeviceModelEnumType : int
    {
        [PersianName("none")]
        None=0,
        [PersianName("EC160")]
        EC160 = 9001,
        [PersianName("ETC132")]
        ETC132 = 9002,
        [PersianName("N1")]
        N1 = 9003,
        [PersianName("RETC132")]
        RETC132 = 9101,
        [PersianName("RN1")]
        RN1 = 9102,
        [PersianName("NP2815")]
        NP2815 = 9201,
        [PersianName("NP302")]
        NP302 = 9202,
        [PersianName("NP261")]
        NP261 = 9203,
        [PersianName("NP550")]
        NP550 = 9204,
        [PersianName("NP395")]
        NP395 = 9301,
        [PersianName("NP586")]
        NP586 = 9302,
        [PersianName("NP20")]
        NP20 = 9303,
        [PersianName("NP587")]
        NP587 = 9304,
        [PersianName("NP255")]
        NP255 = 9305,
        [PersianName("NP290")]
        NP290 = 9306,
        /// <summary>
        /// ZKT's display string differs from its identifier, so reading the attribute and calling
        /// ToString give different text for it.
        /// </summary>
        [PersianName("ZKTecno")]
        ZKT = 9400,
        [PersianName("NP620")]
        NP620 = 9500,
    }
}
