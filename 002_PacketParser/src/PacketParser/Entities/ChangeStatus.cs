/*
 * Short-valued levels with Persian labels. None is 0, and each LevelN equals the level number its
 * label shows, from 1 to 5.
 */
namespace PacketParser.Entities
{
    public enum ChangeStatus : short
    {
        /// <summary>
        /// Also the value an unset field takes.
        /// </summary>
        [PersianNameAttribute.PersianName("نامشخص")]
        None = 0,
        [PersianNameAttribute.PersianName("حضور-غیاب و حقوق - دستمزد سطح 1")]
        Level1 = 1,
        [PersianNameAttribute.PersianName("حضور-غیاب و حقوق - دستمزد سطح 2")]
        Level2 = 2,
        [PersianNameAttribute.PersianName("حضور-غیاب و حقوق - دستمزد سطح 3")]
        Level3 = 3,
        [PersianNameAttribute.PersianName("حضور-غیاب و حقوق - دستمزد سطح 4")]
        Level4 = 4,
        [PersianNameAttribute.PersianName("حضور-غیاب و حقوق - دستمزد سطح 5")]
        Level5 = 5
    }
}
