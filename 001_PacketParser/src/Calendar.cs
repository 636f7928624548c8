/*
 * Shamsi (Persian solar) date helpers used by the entities' *Sh display properties. Shamsi dates
 * are written yyyy/MM/dd with Latin digits, like the calendars in Assistance/MultiLingual.
 * MiladiToCalture follows the calendar of the language chosen in LanguageAndCalendar and falls
 * back to Shamsi. Conversions never throw: a date the calendar cannot show gives "", and text that
 * is not a valid Shamsi date gives DateTime.Now, as ArbicCalendar.CalendarToMiladi does.
 */
using PacketParser.Entities;
using System;
using System.Globalization;

namespace PacketParser
{
    public static class Calendar
    {
        private static readonly PersianCalendar _persian = new PersianCalendar();

        #region Miladi to Shamsi

        /// <summary>
        /// Shamsi form of a Gregorian date, for example 2024/03/20 gives 1403/01/01. The time of
        /// day is ignored; a date before the Persian calendar's first day gives "".
        /// </summary>
        public static string MiladiToShamsi(this DateTime dateM)
        {
            try
            {
                if (dateM < _persian.MinSupportedDateTime || dateM > _persian.MaxSupportedDateTime)
                    return "";
                return $"{_persian.GetYear(dateM):0000}/{_persian.GetMonth(dateM):00}/{_persian.GetDayOfMonth(dateM):00}";
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "DateM:" + dateM);
                return "";
            }
        }

        /// <summary>
        /// "" for null, otherwise as <see cref="MiladiToShamsi(DateTime)"/>.
        /// </summary>
        public static string MiladiToShamsi(this DateTime? dateM)
        {
            return dateM.HasValue ? MiladiToShamsi(dateM.Value) : "";
        }

        /// <summary>
        /// The date in the calendar of the selected language (Shamsi for Farsi, Hijri for Arabic,
        /// Gregorian for the others); Shamsi while no language has been chosen.
        /// </summary>
        public static string MiladiToCalture(this DateTime dateM)
        {
            try
            {
                var calendar = LanguageAndCalendar.Instance?.CaltureCalender;
                if (calendar != null)
                    return calendar.MiladiToCalendar(dateM);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "DateM:" + dateM);
            }
            return MiladiToShamsi(dateM);
        }

        /// <summary>
        /// "" for null, otherwise as <see cref="MiladiToCalture(DateTime)"/>.
        /// </summary>
        public static string MiladiToCalture(this DateTime? dateM)
        {
            return dateM.HasValue ? MiladiToCalture(dateM.Value) : "";
        }

        #endregion

        #region Shamsi to Miladi

        /// <summary>
        /// Gregorian date of a Shamsi date such as "1403/01/01" or "1403/1/1 14:30". A time after
        /// the date is kept; text that is not a valid Shamsi date gives DateTime.Now.
        /// </summary>
        public static DateTime ShamsiToMiladi(string dateSh)
        {
            try
            {
                if (!TryParseShamsi(dateSh, out var year, out var month, out var day))
                    return DateTime.Now;

                var dateM = _persian.ToDateTime(year, month, day, 0, 0, 0, 0);

                var parts = dateSh.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 2 && TimeSpan.TryParse(parts[1].Trim(), CultureInfo.InvariantCulture, out var time)
                    && time >= TimeSpan.Zero && time < TimeSpan.FromDays(1))
                    dateM = dateM.Add(time);

                return dateM;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "DateSh:" + dateSh);
                return DateTime.Now;
            }
        }

        /// <summary>
        /// Reads year, month and day from a Shamsi date (the part before any blank). A two-digit
        /// year is taken as 13xx from 50 up and as 14xx below it. False unless the day exists in
        /// that month.
        /// </summary>
        internal static bool TryParseShamsi(string dateSh, out int year, out int month, out int day)
        {
            year = month = day = 0;
            if (string.IsNullOrWhiteSpace(dateSh))
                return false;

            var datePart = dateSh.Trim().Split(' ')[0];
            // Any separator ("/", "-", ".") becomes "/", and Persian digits become Latin ones.
            var parts = TextManager.Instance.SplitString(TextManager.Instance.RemoveNoNumbers(datePart, "/"), "/");
            if (parts.Count != 3)
                return false;
            if (!int.TryParse(parts[0], out year) || !int.TryParse(parts[1], out month) || !int.TryParse(parts[2], out day))
                return false;

            if (year < 100)
                year += year >= 50 ? 1300 : 1400;

            if (year < 1 || year > 9377 || month < 1 || month > 12 || day < 1)
                return false;
            return day <= _persian.GetDaysInMonth(year, month);
        }

        #endregion

        #region Parts of a Shamsi date

        /// <summary>
        /// Year of a Shamsi date ("1403/05/12" gives 1403); 0 when the text is not a date.
        /// </summary>
        public static int GetYearOfDateSh(string dateSh)
        {
            return TryParseShamsi(dateSh, out var year, out _, out _) ? year : 0;
        }

        /// <summary>
        /// Month of a Shamsi date ("1403/05/12" gives 5); 0 when the text is not a date.
        /// </summary>
        public static int GetMonthOfDate(string dateSh)
        {
            return TryParseShamsi(dateSh, out _, out var month, out _) ? month : 0;
        }

        /// <summary>
        /// Number of days in a Shamsi month: 31, 30, or 29/30 for Esfand depending on leap years.
        /// </summary>
        public static int EndDayOfMonth(int year, int month)
        {
            try
            {
                if (year < 100)
                    year += year >= 50 ? 1300 : 1400;
                if (month < 1)
                    month = 1;
                if (month > 12)
                    month = 12;
                return _persian.GetDaysInMonth(year, month);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Year:{year} Month:{month}");
                return month <= 6 ? 31 : month < 12 ? 30 : 29;
            }
        }

        #endregion

        #region Days and times

        /// <summary>
        /// Whole days from today to the expiry date; negative once it has passed.
        /// </summary>
        public static int RemainingDays(DateTime expireDate)
        {
            return (int)(expireDate.Date - DateTime.Today).TotalDays;
        }

        /// <summary>
        /// Whole days gone by since the expiry date; negative while it is still ahead.
        /// </summary>
        public static int UsedDays(DateTime expireDate)
        {
            return (int)(DateTime.Today - expireDate.Date).TotalDays;
        }

        /// <summary>
        /// Minutes as hh:mm ignoring the sign: 75 gives "01:15", 1500 gives "25:00".
        /// </summary>
        public static string Minutes2TimeFormat(int min)
        {
            var minutes = Math.Abs((long)min);
            return $"{minutes / 60:00}:{minutes % 60:00}";
        }

        #endregion
    }
}
