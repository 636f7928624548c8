/*
 * Converts between Gregorian DateTime values and Shamsi date strings in yyyy/MM/dd form, and
 * builds day names, month names and month bounds from them. Parsing and formatting go to the
 * static Calendar helpers, and month and year arithmetic goes to one shared PersianCalendar; the
 * methods ending in "_" come from BaseCalendar. Many methods catch any exception, log it through
 * WebErrorLog.ErrorLogInstance.StartLog and return a fallback instead of throwing. That fallback
 * is "" for text and DateTime.Now for dates, so callers must compare results rather than expect an
 * exception.
 */
using PacketParser.Entities;
using System;
using System.Globalization;

namespace PacketParser.Assistance.MultiLingual
{
    /// <summary>
    /// تقویم شمسی : تقویم پیش فرض زبان فارسی
    /// Dates are written yyyy/MM/dd with Latin digits (1403/05/12); the conversions are those of
    /// PacketParser.Calendar.
    /// </summary>
    public class FarsiCalender : BaseCalendar, ICalendar
    {
        #region Field

        /// <summary>
        /// Index 0 holds month 1, so GetMonthName reads index m - 1. GetListOfMonth returns this
        /// same array instance, not a copy.
        /// </summary>
        public static readonly string[] FarsimonthNames =
        {
            "فروردین",
            "اردیبهشت",
            "خرداد",
            "تیر",
            "مرداد",
            "شهریور",
            "مهر",
            "آبان",
            "آذر",
            "دی",
            "بهمن",
            "اسفند"
        };

        /// <summary>
        /// Shared by EndDayOfMonth, StartDayOfMonth and AddToDate to build dates from Shamsi year,
        /// month and day and to step whole Shamsi months or years.
        /// </summary>
        private readonly PersianCalendar _persian = new PersianCalendar();

        #endregion

        #region Properties

        private bool IsDisposed { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// The path goes unchanged to BaseCalendar.
        /// </summary>
        public FarsiCalender(string path) : base(path)
        {
        }

        #endregion

        #region Methods

        public override string GetDayNameOfWeek(DateTime dateM)
        {
            // Uses the Gregorian DayOfWeek directly, since a given day is the same weekday in both
            // calendars. Null comes back only for a value outside the seven DayOfWeek members.
            switch (dateM.DayOfWeek)
            {
                case DayOfWeek.Saturday:
                    return "شنبه";
                case DayOfWeek.Sunday:
                    return "یکشنبه";
                case DayOfWeek.Monday:
                    return "دوشنبه";
                case DayOfWeek.Tuesday:
                    return "سه شنبه";
                case DayOfWeek.Wednesday:
                    return "چهارشنبه";
                case DayOfWeek.Thursday:
                    return "پنجشنبه";
                case DayOfWeek.Friday:
                    return "جمعه";
                default:
                    return null;
            }
        }

        public string[] GetListOfMonth()
        {
            return FarsimonthNames;
        }

        /// <summary>
        /// Does no validation here; AddToDate calls CheckDate before it calls this.
        /// </summary>
        public DateTime CalendarToMiladi(string dateParam)
        {
            return Calendar.ShamsiToMiladi(dateParam);
        }

        public bool CheckDate(string dateSh)
        {
            // Reports only whether the string parses; the parsed year, month and day are
            // discarded.
            return Calendar.TryParseShamsi(dateSh, out _, out _, out _);
        }

        public string MiladiToCalendar(DateTime dateM)
        {
            return Calendar.MiladiToShamsi(dateM);
        }

        public string ToShortDate(DateTime dateM)
        {
            return MiladiToCalendar(dateM);
        }

        /// <summary>
        /// The argument order is swapped here: this method takes month then year, while
        /// Calendar.EndDayOfMonth takes year then month.
        /// </summary>
        public int EndDayOfMonthInt(short civilMonth, int civilyear)
        {
            return Calendar.EndDayOfMonth(civilyear, civilMonth);
        }

        /// <summary>
        /// نام ماه یک تاریخ شمسی ( 1393/03/12 : خرداد )
        /// </summary>
        public string GetMonthName(string month)
        {
            // For "1393/03/12" GetMonthOfDate gives 3, and index 2 holds خرداد. Any month outside
            // 1..12 yields "" rather than an index error.
            var m = GetMonthOfDate(month);
            return m >= 1 && m <= 12 ? FarsimonthNames[m - 1] : "";
        }

        public string GetMonthName(DateTime date)
        {
            // Converts first so that the Shamsi month is named, not the Gregorian one.
            return GetMonthName(MiladiToCalendar(date));
        }

        /// <summary>
        /// یکشنبه 12 خرداد
        /// </summary>
        public string ToLongDateWithoutYear(DateTime dateM)
        {
            try
            {
                var dateSh = MiladiToCalendar(dateM);
                // The day is an int joined as text, so a day written "05" shows as "5": the output
                // is the day name, then 5, then the month name.
                return GetDayNameOfWeek(dateM) + " " + GetDayOfDate(dateSh) + " " + GetMonthName(dateSh);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return "";
            }
        }

        public string ToLongTimeString(DateTime dateM)
        {
            return ToLongTimeString_(dateM);
        }

        public DateTime EndDayOfMonth(string Date)
        {
            // A string that does not parse returns the current moment instead of a month end.
            if (!Calendar.TryParseShamsi(Date, out var year, out var month, out _))
                return DateTime.Now;
            return EndDayOfMonth((short)month, year);
        }

        public DateTime EndDayOfMonth(short Month, int Year)
        {
            try
            {
                // Returns midnight at the start of the last day (00:00:00.000), not the end of
                // that day.
                return _persian.ToDateTime(Year, Month, Calendar.EndDayOfMonth(Year, Month), 0, 0, 0, 0);
            }
            catch (Exception ex)
            {
                // ToDateTime throws ArgumentOutOfRangeException for a month or year outside its
                // range; the values are logged and DateTime.Now is returned.
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Year:{Year} Month:{Month}");
                return DateTime.Now;
            }
        }

        public DateTime EndDayOfMonth()
        {
            // Goes through today's Shamsi string and parses it back, so it shares the string
            // overload's fallback.
            return EndDayOfMonth(MiladiToCalendar(DateTime.Now));
        }

        public DateTime StartDayOfMonth()
        {
            return StartDayOfMonth(MiladiToCalendar(DateTime.Now));
        }

        public DateTime StartDayOfMonth(string Date)
        {
            if (!Calendar.TryParseShamsi(Date, out var year, out var month, out _))
                return DateTime.Now;
            return StartDayOfMonth((short)month, year);
        }

        public DateTime StartDayOfMonth(short Month, int Year)
        {
            try
            {
                // Returns day 1 at midnight.
                return _persian.ToDateTime(Year, Month, 1, 0, 0, 0, 0);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Year:{Year} Month:{Month}");
                return DateTime.Now;
            }
        }

        public string Today()
        {
            return MiladiToCalendar(DateTime.Now);
        }

        /// <summary>
        /// تاریخ شمسی پس از افزودن تعداد روز، ماه یا سال ( 1403/01/31 + 1 ماه : 1403/02/31 ).
        /// An invalid date is returned unchanged.
        /// </summary>
        public string AddToDate(int count, string date, EnPartDate part)
        {
            try
            {
                // An invalid string comes back unchanged, while an exception thrown later returns
                // "".
                if (!CheckDate(date))
                    return date;
                // .Date drops the time of day before the arithmetic.
                var dateM = CalendarToMiladi(date).Date;
                // Months and years step in the Shamsi calendar through PersianCalendar, which
                // clamps the day to the target month's last day: 1403/06/31 + 1 month gives
                // 1403/07/30. An EnPartDate value not listed leaves the date as it was.
                switch (part)
                {
                    case EnPartDate.Day:
                        dateM = dateM.AddDays(count);
                        break;
                    case EnPartDate.Mounth:
                        dateM = _persian.AddMonths(dateM, count);
                        break;
                    case EnPartDate.Year:
                        dateM = _persian.AddYears(dateM, count);
                        break;
                }
                return MiladiToCalendar(dateM);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "Date:" + date);
                return "";
            }
        }

        public string AddYear(string Date, int yearCount)
        {
            // Unlike AddToDate, which returns the invalid string itself, this returns null for an
            // invalid date.
            if (!CheckDate(Date))
                return null;
            return AddToDate(yearCount, Date, EnPartDate.Year);
        }

        public string AddMonth(string Date, int Count)
        {
            // Returns null for an invalid date, like AddYear.
            if (!CheckDate(Date))
                return null;
            return AddToDate(Count, Date, EnPartDate.Mounth);
        }

        public string GetPartday(string date, EnPartDate type)
        {
            return GetPartday_(date, type);
        }

        public int GetDayOfDate(string dateSh)
        {
            return GetDayOfDate_(dateSh);
        }

        public string Minutes2TimeFormat(int min)
        {
            return Minutes2TimeFormat_(min);
        }

        public int GetYearOfDate(string dateSh)
        {
            return GetYearOfDate_(dateSh);
        }

        public int GetMonthOfDate(string date)
        {
            return GetMonthOfDate_(date);
        }

        /// <summary>
        /// سه شنبه 1395/08/18
        /// </summary>
        public string MiladitoCalenderText(DateTime dateM)
        {
            try
            {
                // If anything here throws, the catch logs it and the method falls through to
                // return "".
                return GetDayNameOfWeek(dateM) + " " + MiladiToCalendar(dateM);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return "";
        }

        public string DateToFormatTime(DateTime dateM)
        {
            return DateToFormatTime_(dateM);
        }

        public void Dispose()
        {
            // Only sets the flag.
            IsDisposed = true;
        }

        #endregion
    }
}
