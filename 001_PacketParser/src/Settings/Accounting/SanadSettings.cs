/*
 * Holds account-code length settings and a flag, plus two obsolete year dates that are computed
 * from the current date when an instance is created.
 */
using System;
using System.ComponentModel;

namespace PacketParser.Settings.Accounting
{
    public class SanadSettings
    {
        [DefaultValue((Int16)2)]
        public Int16 GroupLen { get; set; } = 2;

        [DefaultValue((Int16)4)]
        public Int16 KolLen { get; set; } = 4;

        [DefaultValue((Int16)7)]
        public Int16 MoeinLen { get; set; } = 7;

        [DefaultValue((Int16)6)]
        public Int16 TafsilLen { get; set; } = 6;

        [DefaultValue(true)]
        public bool MoeinNotGroupTafsil { get; set; } = true;

        /// <summary>
        /// Takes the first four characters of the Shamsi form of DateTime.Now and appends /01/01
        /// before converting back, so the value depends on the day the object is built.
        /// EndMaliYearDate does the same with month 12 and the day from Calendar.EndDayOfMonth.
        /// </summary>
        [Obsolete("removed, but needed for json data for old clients", error: false)]
        public DateTime StartMaliYearDate { get; set; } = Calendar.ShamsiToMiladi(Calendar.MiladiToShamsi(DateTime.Now).Substring(0, 4) + "/01/01");

        [Obsolete("removed, but needed for json data for old clients", error: false)]
        public DateTime EndMaliYearDate { get; set; } = Calendar.ShamsiToMiladi(Calendar.MiladiToShamsi(DateTime.Now).Substring(0, 4) + "/12/" + Calendar.EndDayOfMonth(Utilities.ParseToShort(Calendar.MiladiToShamsi(DateTime.Now).Substring(0, 4), 0), 12));
    }
}
