/*
 * Three levels stored as a short and numbered from zero, so Level1 is 0.
 */
using PersianNameAttribute;

namespace PacketParser.Entities;

public enum BajeLevel : short
{
    [PersianName("سطح یک")]
    Level1 = 0,
    [PersianName("سطح دو")]
    Level2 = 1,
    [PersianName("سطح سه")]
    Level3 = 2
}
