/*
 * Chart kinds stored as a short, numbered 1 to 7, each with a Persian label. Zero names no member,
 * so default(ChartType) matches none of them.
 */
using PersianNameAttribute;

namespace PacketParser.Entities;

     public enum ChartType : short
    {
        [PersianName("نقطه ای")]
        FastPoint = 1,
        [PersianName("حبابی")]
        Bubble = 2,
        [PersianName("خطی")]
        Spline = 3,
        [PersianName("ستونی")]
        StackedBar = 4,
        [PersianName("میله ای")]
        Column = 5,
        [PersianName("دایره ای")]
        Pie = 6,
        [PersianName("هرمی")]
        Pyramid = 7
    }
