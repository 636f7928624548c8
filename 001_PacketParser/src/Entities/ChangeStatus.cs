/*
 * Five levels plus None, stored as a short. Unlike BajeLevel, Level1 here is 1, so casting a value
 * from one enum to the other shifts the level.
 */
using PersianNameAttribute;

namespace PacketParser.Entities;

   public enum ChangeStatus : short
    {
        [PersianName("نامشخص")]
        None = 0,
        [PersianName("حضور-غیاب و حقوق - دستمزد سطح 1")]
        Level1 = 1,
        [PersianName("حضور-غیاب و حقوق - دستمزد سطح 2")]
        Level2 = 2,
        [PersianName("حضور-غیاب و حقوق - دستمزد سطح 3")]
        Level3 = 3,
        [PersianName("حضور-غیاب و حقوق - دستمزد سطح 4")]
        Level4 = 4,
        [PersianName("حضور-غیاب و حقوق - دستمزد سطح 5")]
        Level5 = 5
    }
