/*
 * Provides the current date and time, either from the system clock or from a date set through
 * DateM, plus parts taken from it and a Shamsi form from Calendar.MiladiToShamsi.
 */
using System;

namespace PacketParser
{
    public class DateManagment
    {
        static DateTime _dateM = DateTime.Now;
        public static DateTime DateM
        {
            get
            {
                // SystemDate defaults to true, so the real clock is used unless it is switched
                // off.
                if(_systemDate)
                    return DateTime.Now;
                // Keeps the day that was set but takes the current wall-clock time of day, without
                // milliseconds. The text round-trip depends on DateTime.Parse accepting this
                // year/month/day form in the current culture.
                _dateM =DateTime.Parse(_dateM.Year.ToString()+"/"+ _dateM.Month.ToString() + "/" + _dateM.Day.ToString() + " " + System.DateTime.Now.TimeOfDay.Hours.ToString() + ":" + System.DateTime.Now.TimeOfDay.Minutes.ToString() + ":" + System.DateTime.Now.TimeOfDay.Seconds.ToString());
                return _dateM;
            }
            set
            {
                _dateM = value;
            }
        }

        public static string DateSh{ get{ return Calendar.MiladiToShamsi(DateM);} }

        public static int Year { get { return DateM.Year; } }
        public static int Month { get { return DateM.Month; } }
        public static int Day { get { return DateM.Day; } }
        /// <summary>
        /// The parts are not zero-padded, so nine past five and three seconds reads "5:9:3".
        /// </summary>
        public static string Time { get { return $"{Hour}:{Minute}:{Second}"; } }
        public static string ShortTime { get { return $"{Hour}:{Minute}"; } }
        public static int Hour { get { return DateM.Hour; } }
        public static int Minute { get { return DateM.Minute; } }
        public static int Second { get { return DateM.Second; } }

        static public bool SystemDate { get { return _systemDate; } set { _systemDate =  value; } }
        static bool _systemDate = true;
    }
}
