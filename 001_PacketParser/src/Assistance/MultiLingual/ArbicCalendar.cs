/*
 * Converts between Gregorian DateTime values and slash-separated dates of a lunar calendar, using
 * day-number arithmetic. That calendar has months alternating 30 and 29 days, and month 12 gains a
 * day in 11 years of every 30. CalendarToMiladi and MiladiToCalendar are the core pair; the
 * shifting, month-bound, naming and formatting methods parse or produce their strings through
 * them, and field extraction and time formatting go to the base class. Most public methods catch
 * their own exceptions, log them through WebErrorLog and return a fallback (empty string, null,
 * zero or the current time). The per-instance semaphore is disposed by Dispose, which ignores
 * repeat calls.
 */
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace PacketParser.Assistance.MultiLingual
{
    /// <summary>
    /// تقویم عربی : مفید برای استفاده تقویم شمسی و همچنین قمری 
    /// </summary>
    public class ArbicCalendar : BaseCalendar, ICalendar
    {
        #region Field
        /// <summary>
        /// Month names in calendar order; GetMonthName maps month n to index n - 1, and
        /// GetListOfMonth hands out this same static array, so changing an element changes it for
        /// every instance.
        /// </summary>
        public static readonly string[] ArbicmonthNames =
{
    "محرم",
    "صفر",
    "ربیع الاول",
    "ربیع الثانی",
    "جمادی الاول",
    "جمادی الثانی",
    "رجب",
    "شعبان",
    "رمضان",
    "شوال",
    "ذوالقعده",
    "ذوالحجه"
};
        /// <summary>
        /// Single-slot semaphore owned by each instance; Dispose disposes it.
        /// </summary>
        bool isCached = false; private System.Threading.SemaphoreSlim _fileReadSemaphore = new System.Threading.SemaphoreSlim(1, 1);
        #endregion
        #region Properties

        /// <summary>
        /// Dispose
        /// </summary>
        private bool IsDisposed { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// The path is only forwarded to BaseCalendar; this class adds no construction logic.
        /// </summary>
        public ArbicCalendar(string path) : base(path)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// تبدیل نام روز هفته برای زبان عربی
        /// </summary>
        /// <param name="date">
        /// تاریخ واقعی جهت تشخیص روز هفته
        /// </param>
        /// <returns>
        /// نام روز هفته مورد نظر
        /// </returns>
        public override string GetDayNameOfWeek(DateTime dateM)
        {

            try
            {

                // Each of the seven defined DayOfWeek values has its own case, so default and its
                // null result are reached only by an out-of-range value cast to DayOfWeek.
                switch (dateM.DayOfWeek)
                {
                    case DayOfWeek.Friday:
                        return "الجمعه";
                    case DayOfWeek.Monday:
                        return "الأثنین";
                    case DayOfWeek.Saturday:
                        return "السبت";
                    case DayOfWeek.Sunday:
                        return "الأحد";
                    case DayOfWeek.Thursday:
                        return "الخمیس";
                    case DayOfWeek.Tuesday:
                        return "الثلاثاء";
                    case DayOfWeek.Wednesday:
                        return "الأربعاء";
                    default:
                        return null;
                }

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return "";
            }

        }
        /// <summary>
        /// بدست آوردن قسمتی ار تاریخ
        /// </summary>
        /// <param name="date">
        /// تاریخ مورد نظر
        /// </param>
        /// <param name="type">
        /// انتخاب قسمتی از تاریخ روز , ماه , سال
        /// </param>
        /// <returns>
        /// عدد صحیح که قسمت انتخاب شده از تاریخ می باشد
        /// </returns>
        public int GetMonthOfDate(string date)
        {
            // These wrappers expose the base class helpers under suffix-free names and add no
            // checks or exception handling, so an exception from the base method reaches the
            // caller.
            return GetMonthOfDate_(date);
        }
        public string GetPartday(string date, EnPartDate type)
        {
            return GetPartday_(date, type);
        }

        public int GetYearOfDate(string date)
        {
            return GetYearOfDate_(date);
        }

        public string Minutes2TimeFormat(int min)
        {
            return Minutes2TimeFormat_(min);
        }

        /// <summary>
        /// بدست آوردن قسمتی ار تاریخ
        /// </summary>
        /// <param name="date">
        /// تاریخ مورد نظر
        /// </param>
        /// <param name="type">
        /// انتخاب قسمتی از تاریخ روز , ماه , سال
        /// </param>
        /// <returns>
        /// عدد صحیح که قسمت انتخاب شده از تاریخ می باشد
        /// </returns>
        public int GetDayOfDate(string date)
        {
            return GetDayOfDate_(date);

        }
        /// <summary>
        /// بدست آوردن نام ماه در سال
        /// </summary>
        /// <param name="month">
        /// تاریخ مورد نظر
        /// <example>
        /// 1393/5/12
        /// </example>
        /// </param>
        /// <returns>
        /// نام ماه
        /// <example>
        /// خرداد
        /// </example>
        /// </returns>
        public string GetMonthName(string month)
        {

            // A month number outside 1 to 12 from GetMonthOfDate throws IndexOutOfRangeException
            // here, and this method does not catch it.
            return ArbicmonthNames[GetMonthOfDate(month) - 1];

        }

        /// <summary>
        /// بدست آوردن نام ماه در سال
        /// </summary>
        /// <param name="date">
        /// تاریخ مورد نظر از نوع میلادی
        /// </param>
        /// <returns>
        /// نام ماه
        /// <example>
        /// خرداد
        /// </example>
        /// </returns>
        public string GetMonthName(DateTime date)
        {
            // Converts to this calendar's string first, so the month comes from the lunar date and
            // not from the Gregorian month of date.
            return GetMonthName(this.MiladiToCalendar(date));
        }

        /// <summary>
        /// اضافه کردن تاریخ به تاریخ موجود
        /// </summary>
        /// <param name="count">
        /// تعداد
        /// </param>
        /// <param name="date">
        /// تاریخ مورد نظر
        /// </param>
        /// <param name="part">
        /// بخشی از تاریخ جهت اضافه شدن مثل روز ماه سال
        /// </param>
        /// <returns>
        /// تاریخ جدید 
        /// <example>
        /// 1393/5/12
        /// </example>
        /// </returns>
        public string AddToDate(int count, string date, EnPartDate part)
        {
            try
            {

                // An invalid date is returned unchanged; CheckDate wants a first field of 1401 to
                // 1499 (or 1 to 99 read as 14xx), a second of 1 to 12 and a third of 1 to 30.
                if (!CheckDate(date))
                    return date;
                // A short string such as "45/3/7" (six characters) passes CheckDate but is
                // answered with today's date.
                if (date.Length < 7)
                    return MiladiToCalendar(DateTime.Now);

                List<string> strDate = Text.SplitString(date.Trim(), "/");
                if (strDate.Count != 3)
                    return MiladiToCalendar(DateTime.Now);
                // The names run against the field order: month holds the first field (year), day
                // the second (month) and year the third (day), and the range checks below treat
                // them that way.
                int month = int.Parse(strDate[0]);
                int day = int.Parse(strDate[1]);
                int year = int.Parse(strDate[2]);
                if (year <= 0 || year > 30) return MiladiToCalendar(DateTime.Now);
                if (day <= 0 || day > 12) return MiladiToCalendar(DateTime.Now);
                // A two-digit first field is widened, so 45 becomes 1445; only 1401 to 1599 then
                // passes.
                if (month.ToString().Length == 2)
                    month = 1400 + month;
                if (month <= 1400 || month >= 1600)
                    return MiladiToCalendar(DateTime.Now);
                DateTime mDate;
                // The Gregorian base date comes from the original string; the shift is applied in
                // days and converted back at the end.
                mDate = CalendarToMiladi(date);
                int dayDiff = 0;
                switch (part)
                {
                    case EnPartDate.Day:
                        dayDiff = count;
                        break;
                    case EnPartDate.Mounth:
                        // For a negative count the preceding month's length is used, stepping back
                        // to month 12 of the previous year when the month was 1; 1445/01/10 with
                        // count -1 uses month 12 of 1444.
                        if (count < 0)
                            day -= 1;
                        if (day == 0)
                        {
                            day = 12;
                            month -= 1;
                        }
                        // The whole shift is count times one month length: 1445/03/10 with count 2
                        // moves 2 × 30 = 60 days, and with count -1 moves -29 days (month 2).
                        dayDiff = count * EndDayOfMonthInt((short)day, month);
                        break;
                    case EnPartDate.Year:
                        // Years are shifted on the string alone without conversion: 1445/3/7 with
                        // count 1 returns 1446/03/07.
                        return ((month + count).ToString() + "/" + day.ToString("00")) + "/" + year.ToString("00");
                }
                // Any other part leaves dayDiff at 0, so the date is only normalized through the
                // two conversions.
                mDate = mDate.AddDays(dayDiff);
                return MiladiToCalendar(mDate);



            }
            catch (Exception ex)
            {

                // Parse failures and conversion errors end here with an empty string.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return "";
            }

        }

        public string AddYear(string Date, int yearCount)
        {
            try
            {

                if (!this.CheckDate(Date))
                    return null;

                // HijriCalendar from System.Globalization makes the DateTime constructor below
                // read the three fields as year, month and day of that calendar.
                List<string> tmpDate = Text.SplitString(Date, " /\\" + Environment.NewLine + "\t)(-_=+%$#@*|><,`~'\".?؟،;:"); HijriCalendar myCal = new HijriCalendar();

                // Only the year field changes; month and day are kept as written.
                tmpDate[0] = (Utilities.ParseToInt(tmpDate[0], 0) + yearCount).ToString();

                // A day that the month lacks in the target year makes the DateTime constructor
                // throw ArgumentOutOfRangeException, which the catch turns into an empty string.
                return this.MiladiToCalendar(new DateTime(Utilities.ParseToInt(tmpDate[0], 0), Utilities.ParseToInt(tmpDate[1], 0), Utilities.ParseToInt(tmpDate[2], 0), myCal));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return "";
            }
        }

        public DateTime CalendarToMiladi(string dateParam)
        {
            // DateTime.Now taken at entry is returned for every rejected input and after any
            // exception.
            DateTime mDate = DateTime.Now;
            try
            {
                dateParam = dateParam.Trim();
                if (dateParam.Length < 6)
                    return mDate;
                // Only the text before the first space is used, so a trailing time in "1445/01/01
                // 10:30" is dropped.
                string[] splDate = dateParam.Split(' ');
                if (splDate.Length == 0)
                    return mDate;
                string date = "";
                if (splDate.Length != 0)
                    date = splDate[0];
                // The date part goes through RemoveNoNumbers with "/" as the extra argument, then
                // double slashes are collapsed once before splitting.
                date = TextManager.Instance.RemoveNoNumbers(date, "/");
                date = date.Replace("//", "/");
                if (date.Length < 6)
                    return mDate;
                List<string> strDate = Text.SplitString(date, " /\\" + Environment.NewLine + "\t)(-_=+%$#@*|><,`~'\".?؟،;:");
                double year;
                double day;
                double month;
                if (strDate.Count != 3)
                    return mDate;
                // Fields are read in order as year, day, month: day holds the second field and is
                // limited to 1 to 12, month holds the third and is limited to 1 to 30.
                year = Utilities.ParseToDouble(strDate[0], 0, 3);
                day = Utilities.ParseToDouble(strDate[1], 0, 3);
                month = Utilities.ParseToDouble(strDate[2], 0, 3);
                if (month <= 0 || month > 30)
                {
                    return mDate;
                }
                if (day <= 0 || day > 12)
                {
                    return mDate;
                }

                // For 1445/01/01: getInt(15898 / 30) = 529, plus 354 × 1445 = 511530, plus 30 × 1
                // - 0 + 1, plus 1948440 - 385, gives jdn = 2460145.
                double jdn = getInt((11 * year + 3) / 30) + 354 * year + 30 * day - getInt((day - 1) / 2) + month + 1948440 - 385;
                double gy, gm, gd, dep, leap, generate;
                // Day numbers above 2299160 take this branch; for 2460145 it yields dep = 69, gy =
                // 23, gm = 5 then 7, gd = 19 and year 100 × 20 + 23 = 2023, so 2023-07-19.
                if (jdn > 2299160)
                {
                    generate = jdn + 68569;
                    dep = getInt((4 * generate) / 146097);
                    generate = generate - getInt((146097 * dep + 3) / 4);
                    gy = getInt((4000 * (generate + 1)) / 1461001);
                    generate = generate - getInt((1461 * gy) / 4) + 31;
                    gm = getInt((80 * generate) / 2447);
                    gd = generate - getInt((2447 * gm) / 80);
                    generate = getInt(gm / 11);
                    gm = gm + 2 - 12 * generate;
                    gy = 100 * (dep - 49) + gy + generate;
                }
                else
                {
                    // Day numbers at or below 2299160 use this other formula; it also ends with
                    // gy, gm and gd as year, month and day.
                    gy = jdn + 1402;
                    leap = getInt((gy - 1) / 1461);
                    generate = gy - 1461 * leap;
                    dep = getInt((generate - 1) / 365) - getInt(generate / 1461);
                    gy = generate - 365 * dep + 30;
                    gm = getInt((80 * gy) / 2447);
                    gd = gy - getInt((2447 * gm) / 80);
                    gy = getInt(gm / 11);
                    gm = gm + 2 - 12 * gy;
                    gy = 4 * leap + dep + gy - 4716;
                }
                // If the computed values are outside DateTime's range the constructor throws, and
                // the catch leaves mDate at the entry time.
                mDate = new DateTime((int)gy, (int)gm, (int)gd);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return mDate;
        }

        /// <summary>
        /// Truncates toward zero with a 1e-7 tolerance, so a value a rounding error below an
        /// integer counts as that integer: getInt(2.99999999) is 3, getInt(2.5) is 2, getInt(-2.5)
        /// is -2.
        /// </summary>
        private static double getInt(double fNumber)
        {

            double ret;
            if (fNumber < -0.0000001)
            {
                ret = Math.Ceiling(fNumber - 0.0000001);
            }
            else
            {
                ret = Math.Floor(fNumber + 0.0000001);
            }
            return ret;
        }

        public bool CheckDate(string dateSh)
        {

            try
            {

                // A null input makes Trim throw; the exception is logged and false is returned.
                dateSh = dateSh.Trim();

                if (string.IsNullOrEmpty(dateSh))
                    return false;
                if (dateSh.Contains("_"))
                    return false;

                List<string> results = Text.SplitString(dateSh, " /\\" + Environment.NewLine + "\t)(-_=+%$#@*|><,`~'\".?؟،;:");
                // More than three fields are accepted; only the first three are examined.
                if (results.Count < 3)
                {
                    return false;
                }
                int year;
                // A field that fails TryParse leaves 0, which the range checks below reject.
                int.TryParse(results[0], out year);
                int month;
                int.TryParse(results[1], out month);
                int day;
                int.TryParse(results[2], out day);
                if (day <= 0 || day > 30)
                {
                    return false;
                }
                if (month <= 0 || month > 12)
                {
                    return false;
                }
                if (year <= 0 || year > 1500)
                {
                    return false;
                }
                // Two-digit years are read as 14xx, so 45 becomes 1445; afterwards only 1401 to
                // 1499 passes, rejecting 1400, 1500 and anything from 100 to 1399.
                if (year < 100)
                {
                    year = 1400 + year;
                }

                if (year <= 1400 || year >= 1500)
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {

                WebErrorLog.ErrorLogInstance.StartLog(ex, "Date:" + dateSh);

            }
            return false;
        }

        /// <summary>
        /// Returns the Gregorian date of the last day of the month that contains Date, or
        /// DateTime.Now when CheckDate rejects it.
        /// </summary>
        public DateTime EndDayOfMonth(string Date)
        {
            int[] daysOfMonth = { 30, 29, 30, 29, 30, 29, 30, 29, 30, 29, 30, 29 };
            int year = 0;
            int month = 0;
            try
            {
                if (!CheckDate(Date))
                {
                    return DateTime.Now;
                }
                year = GetYearOfDate(Date);
                month = GetMonthOfDate(Date);
                int day = GetDayOfDate(Date);

                return EndDayOfMonth((short)month, year);

            }
            catch (Exception ex)
            {

                WebErrorLog.ErrorLogInstance.StartLog(ex);

                return CalendarToMiladi(string.Format("{0}/{1}/{2}", year, month, daysOfMonth[month]));

            }
        }

        public DateTime EndDayOfMonth(short Month, int Year)
        {
            int[] daysOfMonth = { 30, 29, 30, 29, 30, 29, 30, 29, 30, 29, 30, 29 };
            try
            {
                double maxDay = 30;
                int mod = (Year % 30);
                // Month 12 gains a day when the year modulo 30 is one of the eleven listed values:
                // 1445 % 30 = 5 makes it 30 days, 1446 % 30 = 6 leaves it at 29.
                int plusDay = (Month == 12) && (mod == 2 || mod == 5 || mod == 7 || mod == 10 || mod == 13 || mod == 16 || mod == 18 || mod == 21 || mod == 24 || mod == 26 || mod == 29) ? 1 : 0;
                // No table entry exceeds 30, so the 29th is chosen exactly for months of 29 days
                // and the 30th otherwise, and that lunar date is converted to Gregorian.
                if (maxDay > daysOfMonth[Month - 1] + plusDay)
                    return CalendarToMiladi(string.Format("{0}/{1}/{2}", Year, Month, 29));
                return CalendarToMiladi(string.Format("{0}/{1}/{2}", Year, Month, 30));

            }
            catch (Exception ex)
            {

                WebErrorLog.ErrorLogInstance.StartLog(ex);

                return CalendarToMiladi(string.Format("{0}/{1}/{2}", Year, Month, daysOfMonth[Month]));

            }

        }


        /// <summary>
        /// Same length rule as EndDayOfMonth but returning the count. Odd months give 30 and even
        /// months 29, with month 12 giving 30 in the listed years. A month outside 1 to 12 indexes
        /// past the table, is logged and yields 0, so AddToDate then shifts by zero days.
        /// </summary>
        public int EndDayOfMonthInt(short civilMonth, int civilyear)
        {
            try
            {

                int[] monthsSize = { 30, 29, 30, 29, 30, 29, 30, 29, 30, 29, 30, 29 };

                int maxDay = 30; int mod = (civilyear % 30);
                int plusDay = (civilMonth == 12) && (mod == 2 || mod == 5 || mod == 7 || mod == 10 || mod == 13 || mod == 16 || mod == 18 || mod == 21 || mod == 24 || mod == 26 || mod == 29) ? 1 : 0;
                if (maxDay > monthsSize[civilMonth - 1] + plusDay)
                    return 29;
                return 30;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return 0;
            }
        }

        public string MiladiToCalendar(DateTime dateM)
        {

            try
            {
                int day = dateM.Day;
                int month = dateM.Month;
                int year = dateM.Year;
                int shamsi_year;
                double jdn = 0;
                int difference = 0;
                // Dates after 14 October 1582 use the Gregorian day-number formula and earlier
                // ones a Julian-calendar formula, giving the day count that CalendarToMiladi
                // inverts.
                if (year > 1582 || (year == 1582 && month > 10) || (year == 1582 && month == 10 && day > 14))
                {
                    // (month - 14) / 12 is integer division: -1 for January and February, 0
                    // otherwise. For 2023-07-19 the sum is 2492100 + 152 - 51 + 19 - 32075 =
                    // 2460145.
                    jdn = intPart((1461 * (year + 4800 + intPart((month - 14) / 12))) / 4) + intPart((367 * (month - 2 - 12 * (intPart((month - 14) / 12)))) / 12) - intPart((3 * (intPart((year + 4900 + intPart((month - 14) / 12)) / 100))) / 4) + day - 32075 + difference;
                }
                else
                {
                    jdn = 367 * year - intPart((7 * (year + 5001 + intPart((month - 9) / 7))) / 4) + intPart((275 * month) / 9) + day + 1729777 + difference;
                }
                // NN counts whole blocks of 10631 days; for 2460145, L = 522337, NN = 49 and L
                // becomes 1772.
                double L = jdn - 1948440 + 10632;
                double NN = intPart((L - 1) / 10631);
                L = L - 10631 * NN + 354;
                // J is the year within the block and the next line turns L into the day within
                // that year; the example gives J = 5 and L = 1 + 29 = 30.
                double J = intPart((10985 - L) / 5316) * intPart((50 * L) / 17719) + intPart(L / 5670) * intPart((43 * L) / 15238);
                L = L - intPart((30 - J) / 15) * intPart((17719 * J) / 50) - intPart(J / 16) * intPart((15238 * J) / 43) + 29;
                // From L = 30: month = floor(720 / 709) = 1, day = 30 - 29 = 1, shamsi_year = 30 ×
                // 49 + 5 - 30 = 1445, giving "1445/01/01".
                month = (int)Math.Floor((24 * L) / 709);
                day = (int)(L - intPart((709 * month) / 24));
                shamsi_year = (int)(30 * NN + J - 30);
                // Month and day are zero-padded to two digits; the year is not.
                return ($"{shamsi_year}/{month:D2}/{day:D2}");

            }
            catch (Exception ex)
            {

                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return "";
            }



        }

        /// <summary>
        /// Same tolerant truncation toward zero as getInt, used by MiladiToCalendar.
        /// </summary>
        double intPart(double floatNum)
        {
            if (floatNum < (-0.0000001))
            {
                return Math.Ceiling(floatNum - 0.0000001);
            }
            return Math.Floor(floatNum + 0.0000001);
        }
        public DateTime StartDayOfMonth()
        {
            // The try block runs inside a JaegerMonitor scope named after the method, disposed
            // when the method returns.
            using (new JaegerMonitor("StartDayOfMonth", "D:\\Projects\\NPACC\\WebService_Team\\WebService\\SharedPacketParser\\Assistance\\MultiLingual\\ArbicCalendar.cs", 60000))

                try
                {
                    // Today's converted date is rebuilt with day 1, giving the Gregorian date of
                    // the first day of the current lunar month.
                    List<string> spDate = Text.SplitString(this.MiladiToCalendar(DateTime.Now), " /\\" + Environment.NewLine + "\t)(-_=+%$#@*|><,`~'\".?؟،;:"); return CalendarToMiladi(spDate[0] + "/" + spDate[1] + "/" + "1");
                }
                catch (Exception exx)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exx);
                    return System.DateTime.Now;
                }
        }
        public DateTime StartDayOfMonth(short Month, int Year)
        {
            using (new JaegerMonitor("StartDayOfMonth", "D:\\Projects\\NPACC\\WebService_Team\\WebService\\SharedPacketParser\\Assistance\\MultiLingual\\ArbicCalendar.cs", 60000))

                try
                {
                    // Out-of-range Month or Year needs no check here; CalendarToMiladi rejects it
                    // and returns the current time.
                    return CalendarToMiladi(Year + "/" + Month + "/" + "1");
                }
                catch (Exception exx)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exx);
                    return System.DateTime.Now;
                }
        }

        public string Today()
        {
            try
            {
                DateTime myDT = DateTime.Now;
                // Only the date part of now is converted, so the time of day does not affect the
                // result.
                return MiladiToCalendar(myDT.Date);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }

        /// <summary>
        /// بدست آوردن فرمت تاریخ کامل
        /// </summary>
        /// <param name="dt">
        /// تاریخ مورد نظر
        /// </param>
        /// <returns>
        /// فرمت استرینگ از تاریخ 
        /// <example>
        /// یکشنبه - 29 - زوئن - 2010
        /// </example>
        /// </returns>
        public string ToLongDateWithoutYear(DateTime dateM)
        {
            string result = "";
            try
            {
                // Converts dateM three times, once per field, then joins weekday name, day number,
                // month name and year.
                result = GetDayNameOfWeek(dateM) + " " + GetDayOfDate(MiladiToCalendar(dateM).ToString()).ToString() + " " + GetMonthName(MiladiToCalendar(dateM).ToString()) + GetYearOfDate(MiladiToCalendar(dateM).ToString()).ToString();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return "";
            }

            return result;
        }

        /// <summary>
        /// بدست آوردن فرمت خلاصه شده تاریخ
        /// </summary>
        /// <param name="dt">
        /// تاریخ مورد نظر
        /// </param>
        /// <returns>
        /// فرمت استرینگ از تاریخ
        /// <example>
        /// 29/3/2010
        /// </example>
        /// </returns>
        public string ToShortDate(DateTime dateM)
        {

            try
            {
                // Only the pattern string comes from the ar-Ar culture; ToString(string) still
                // formats with the current thread culture.
                CultureInfo ci = CultureInfo.CreateSpecificCulture("ar-Ar");
                return dateM.ToString(ci.DateTimeFormat.ShortDatePattern);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return "";
            }
        }
        /// <summary>
        /// بدست آوردن فرمت مختصر زمان
        /// </summary>
        /// <param name="dt">
        /// تایخ مورد نظر
        /// </param>
        /// <returns>
        /// 7:49 و یا 1:29
        /// </returns>
        public string ToLongTimeString(DateTime dateM)
        {
            return ToLongTimeString_(dateM);
        }

        /// <summary>
        /// بدست آوردن آخرین تاریخ از ماه جام
        /// </summary>
        /// <returns>
        /// تاریخ جدید از ماه جاری
        /// <example>
        /// 1393/5/15
        /// </example>
        /// </returns>
        public DateTime EndDayOfMonth()
        {
            int[] daysOfMonth = { 30, 29, 30, 29, 30, 29, 30, 29, 30, 29, 30, 29 };
            int year = 0;
            int month = 0;
            // Same steps as EndDayOfMonth(string), applied to today's converted date.
            string Date = MiladiToCalendar(DateTime.Now);
            try
            {
                if (!CheckDate(Date))
                {
                    return DateTime.Now;
                }
                year = GetYearOfDate(Date);
                month = GetMonthOfDate(Date);
                int day = GetDayOfDate(Date);
                return EndDayOfMonth((short)month, year);

            }
            catch (Exception ex)
            {
                // Write Log
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return CalendarToMiladi(string.Format("{0}/{1}/{2}", year, month, daysOfMonth[month]));

            }
        }
        /// <summary>
        /// بدست آوردن اولین تاریخ از ماه جام
        /// </summary>
        /// <param name="Date">
        /// تاریخ اصلی جهت تشخیص ماه
        /// </param>
        /// <returns>
        /// تاریخ جدید 
        /// <example>
        /// 1393/5/1
        /// </example>
        /// </returns>
        public DateTime StartDayOfMonth(string Date)
        {
            using (new JaegerMonitor("StartDayOfMonth", "D:\\Projects\\NPACC\\WebService_Team\\WebService\\SharedPacketParser\\Assistance\\MultiLingual\\ArbicCalendar.cs", 60000))

                try
                {

                    int year = GetYearOfDate(Date);
                    int month = GetMonthOfDate(Date);
                    // short.Parse of the month text only narrows the int, throwing
                    // OverflowException outside the short range.
                    return StartDayOfMonth(short.Parse(month.ToString()), year);
                }
                catch (Exception ex)
                {
                    // Write Log
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return System.DateTime.Now;
                }
        }

        /// <summary>
        /// اضافه کردن عدد به ماه
        /// </summary>
        /// <param name="Date">
        /// تاریخ مورد نظر
        /// </param>
        /// <param name="Count">
        /// عدد مورد نظر
        /// </param>
        /// <returns>
        /// تاریخ جدید 
        /// <example>
        /// 1393/6/12
        /// </example>
        /// </returns>
        public string AddMonth(string Date, int Count)
        {
            try
            {

                if (!this.CheckDate(Date))
                    return null;

                // monthIndex is the zero-based month after adding Count and may be negative or
                // above 11.
                List<string> tmpDate = Text.SplitString(Date, " /\\" + Environment.NewLine + "\t)(-_=+%$#@*|><,`~'\".?؟،;:"); int monthIndex = Utilities.ParseToInt(tmpDate[1], 0) - 1 + Count;
                // Floor division carries whole years both ways: 1445/11/05 plus 3 gives monthIndex
                // 13, year 1446, month 2; 1445/01/05 minus 1 gives monthIndex -1, year 1444, month
                // 12, with the double modulo keeping negatives in 1 to 12.
                tmpDate[0] = (Utilities.ParseToInt(tmpDate[0], 0) + (int)Math.Floor(monthIndex / 12.0)).ToString();
                tmpDate[1] = (((monthIndex % 12) + 12) % 12 + 1).ToString();

                // The round trip through Gregorian normalizes days past a month's end: 1445/01/30
                // plus 1 builds 1445/02/30, which comes back as 1445/03/01 since month 2 has 29
                // days.
                string result = MiladiToCalendar(CalendarToMiladi(tmpDate[0] + "/" + tmpDate[1] + "/" + tmpDate[2]));

                return result;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return "";
            }
        }

        /// <summary>
        /// بدست آوردن تاریخ و روز هفته به صورت متن
        /// </summary>
        /// <param name="dateM">
        /// تاریخ مورد نظر از نوع میلادی
        /// </param>
        /// <returns>
        /// <example>
        /// سه شنبه 18 آبان 1395
        /// </example>
        /// </returns>
        public string MiladitoCalenderText(DateTime dateM)
        {
            try
            {
                // Weekday name and numeric date joined by one space, for example the name followed
                // by "1445/01/01".
                return GetDayNameOfWeek(dateM) + " " + MiladiToCalendar(dateM);
            }
            catch (Exception ex)
            {

                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return "";
        }

        public string[] GetListOfMonth()
        {
            return ArbicmonthNames;
        }
        public string DateToFormatTime(DateTime dt)
        {
            return DateToFormatTime_(dt);
        }

        public void Dispose()
        {
            try
            {
                // The flag makes repeated calls return early, so the semaphore is disposed at most
                // once.
                if (IsDisposed)
                    return;
                IsDisposed = true;
                _fileReadSemaphore?.Dispose();
            }
            catch (Exception ex)
            {

                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        #endregion


    }
}
