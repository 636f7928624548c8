/*
 * Grades an issue report as a short value. 0 is unknown, 1 rejected and 2 a requested new feature;
 * 3 to 6 are bug grades whose labelled importance rises with the value, up to fatal at 6.
 */
using PersianNameAttribute;
namespace PacketParser.Entities
{
    public enum EnIssueReportingLevel : short
    {
        [PersianName("نامشخص")]
        None = 0,

        [PersianName("وارد نیست")]
        Rejected = 1,

        [PersianName("ویژگی جدید درخواستی")]
        NewOptionRequest = 2,

        [PersianName("خطای بی اهمیت")]
        LowBug = 3,

        [PersianName("خطای کم اهمیت")]
        MediumBug = 4,

        [PersianName("خطای مهم")]
        HighBug = 5,

        [PersianName("خطای مهلک")]
        CriticalBug = 6
    }
}
