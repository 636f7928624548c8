/*
 * Alignment positions as single-bit values, one four-bit group per row: top is 1, 2, 4; middle is
 * 16, 32, 64; bottom is 256, 512, 1024.
 */
using PersianNameAttribute;

namespace PacketParser.Entities;

/// <summary>
/// The enum has no Flags attribute, and an OR of two members, such as 1 | 16 = 17, matches no named
/// member.
/// </summary>
public enum ContentAlignment
{
    [PersianName("None")]
    None = 0,
    [PersianName("TopLeft")]
    TopLeft = 1,
    [PersianName("TopCenter")]
    TopCenter = 2,
    [PersianName("TopRight")]
    TopRight = 4,
    [PersianName("MiddleLeft")]
    MiddleLeft = 16, // 0x00000010
    [PersianName("MiddleCenter")]
    MiddleCenter = 32, // 0x00000020
    [PersianName("MiddleRight")]
    MiddleRight = 64, // 0x00000040
    [PersianName("BottomLeft")]
    BottomLeft = 256, // 0x00000100
    [PersianName("BottomCenter")]
    BottomCenter = 512, // 0x00000200
    [PersianName("BottomRight")]
    BottomRight = 1024, // 0x00000400
}
