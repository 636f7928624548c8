/*
 * Numeric order follows priority: UnDefine 0, Low 1, Meduim 2, High 3.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnPriority : short
    {
        UnDefine = 0,
        Low = 1,
        Meduim = 2,
        High = 3
    }
}
