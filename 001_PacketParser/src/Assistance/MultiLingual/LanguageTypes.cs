/*
 * The supported languages, stored as short values 0 to 5, each tagged with a KeyName and a
 * PersianName label.
 */
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Assistance.MultiLingual
{

    public enum LanguageTypes : short
    {
        /// <summary>
        /// KeyName keeps its text only if LanguageAndCalendar.Instance is non-null when the
        /// attribute is built; otherwise Text stays null.
        /// </summary>
        [MultiLangaugeAttribute.KeyName("Farsi")]
        [PersianName("فارسی")]
        Farsi=0,

        [MultiLangaugeAttribute.KeyName("Arbic")]
        [PersianName("العربی")]
        Arbic = 1,

        [MultiLangaugeAttribute.KeyName("English")]
        [PersianName("English")]
        English = 2,

        [MultiLangaugeAttribute.KeyName("Spanish")]
        [PersianName("Spanish")]
        Spanish = 3,

        [MultiLangaugeAttribute.KeyName("Turkish")]
        [PersianName("Turkish")]
        Turkish = 4,

        [MultiLangaugeAttribute.KeyName("EnterNational")]
        [PersianName("InterNational")]
        EnterNational = 5
    }
}
