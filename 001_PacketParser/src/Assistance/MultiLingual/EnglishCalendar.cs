/*
 * Implements the Gregorian form of the calendar contract on top of BaseCalendar. Dates travel as
 * year/month/day strings, which are checked with DateTime.Parse, converted through
 * Utilities.ParseToDate and written back with the current culture's DateTime.ToString.
 * Month-length questions are answered by probing day 31, 30 and 29 through CheckDate. Parsing,
 * month-name and formatting helpers pass through to the BaseCalendar versions. Its own semaphore
 * guards GetValueAsync until Dispose releases it.
 */
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using PacketParser.Entities;
using PacketParser.BusinessLayer;

namespace PacketParser.Assistance.MultiLingual;

public class EnglishCalendar : BaseCalendar, ICalendar
    {
    #region ctor
    
    bool isCached;

    
    public EnglishCalendar(string content) : base(content) {}

    #endregion
    #region Properties

    bool IsDisposed     { get; set; }

    SemaphoreSlim _fileReadSemaphore = new SemaphoreSlim(1, 1);

    /// <summary>
    /// Holds twelve entries indexed by month number minus one; GetMonthName and
    /// ToLongDateWithoutYear read from it.
    /// </summary>
    public static readonly string[] InternationalmonthNames =
        { "ژانویه", "فوریه", "مارس", "آپریل", "می", "ژوئن", "جولای", "آگوست", "سپتامبر", "اکتبر", "نوامبر", "دسامبر" };

    #endregion

    #region Methods
        
    /// <summary>
    /// Shifts a year/month/day string by count units of part. Input shorter than seven characters,
    /// without exactly three '/' parts, or with a day outside 1–31 or a month outside 1–12 falls
    /// back to the current time. A year outside 1901–2199, after two-digit years are lifted by
    /// 2000, also falls back to the current time.
    /// </summary>
    public string AddToDate(int count, string date, EnPartDate part)
        {
            try
            {
                if (date.Length < 7)
                {
                    return MiladiToCalendar((DateTime.Now));
                }
                else
                    date = date.Trim();
                var ld = Text.SplitString(date.Trim(), "/");
                if (ld.Count != 3) return MiladiToCalendar((DateTime.Now));
                int currentYear = int.Parse(ld[0]), currentMounth = int.Parse(ld[1]), currentDay = int.Parse(ld[2]);
                if (currentDay <= 0 || currentDay > 31) return MiladiToCalendar((DateTime.Now));
                if (currentMounth <= 0 || currentMounth > 12) return MiladiToCalendar((DateTime.Now));
                // Only the range check and the Year branch see the lifted year; CalendarToMiladi
                // below still parses the original string.
                if (currentYear.ToString().Length <= 2) currentYear += (2000);
                if (currentYear <= 1900 || currentYear >= 2200) return MiladiToCalendar((DateTime.Now));
                DateTime date1 = CalendarToMiladi(date);
                int days = 0;
                switch (part)
                {
                    case EnPartDate.Day:
                        days = count;
                        break;
                    // A month shift is converted to days: count times the length of the current
                    // month, or of the previous month when going back. For month 3 and count 1
                    // that is 31 days; for count -1 it is minus the length of month 2 in that
                    // year. January going back uses month 12 of the same year.
                    case EnPartDate.Mounth:
                        if (count < 0)
                            currentMounth = currentMounth == 1 ? 12 : currentMounth - 1;
                        days = count * EndDayOfMonthInt((short)currentMounth, currentYear);
                        break;
                    case EnPartDate.Year:
                        // Returns the text directly without building a DateTime, so the day and
                        // month are kept exactly as given.
                        return (currentYear + count) + "/" + currentMounth.ToString("00") + "/" + currentDay.ToString("00");
                }
                date1 = date1.AddDays(days);
                return MiladiToCalendar(date1);
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);

                return "";
            }
        }

        /// <summary>
        /// An unparseable date is returned unchanged. Otherwise GregorianCalendar.AddYears moves to
        /// the last valid day when the target month is shorter. The result is in the current
        /// culture's full DateTime format.
        /// </summary>
        public string AddYear(string Date, int yearCount)
        {
            try
            {
                if (!CheckDate(Date))
                    return Date.ToString();
                var arross = Text.SplitString(Date, " /\\\r\n\t)(-_=+%$#@*|><,`~'\".?؟،;:");
                GregorianCalendar gregCalendar = new GregorianCalendar();
                DateTime ret = gregCalendar.AddYears(new DateTime(Convert.ToInt32(arross[0]), Convert.ToInt32(arross[1]), Convert.ToInt32(arross[2]), gregCalendar), yearCount);
                return ret.ToString();

            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);

                return "";
            }
        }

        public DateTime CalendarToMiladi(string dateParam)
        {
            return Utilities.ParseToDate(dateParam);
        }

        /// <summary>
        /// Uses the current culture's parse rules, so the same string can pass on one machine's
        /// settings and fail on another's.
        /// </summary>
        public bool CheckDate(string dateSh)
        {
            try
            {
                DateTime.Parse(dateSh);
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Resolves the last day of the month named in the string, as a DateTime. If the string
        /// does not parse or the conversion throws, the current time is returned.
        /// </summary>
        public DateTime EndDayOfMonth(string Date)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    if (!CheckDate(Date))
                        return DateTime.Now;
                    var arross = Text.SplitString(Date, " /\\\r\n\t)(-_=+%$#@*|><,`~'\".?؟،;:");
                    int year = Utilities.ParseToInt(arross[0]);
                    short month = Utilities.ParseToShort(arross[1]);
                    var endDay = EndDayOfMonthInt(month, year);
                    return CalendarToMiladi(arross[0] + "/" + arross[1] + "/" + endDay.ToString());

                }
                catch (Exception exc)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exc, "solarDate:" + Date);

                    return DateTime.Now;
                }
            }

        }

        public DateTime EndDayOfMonth(short Month, int Year)
        {
            try
            {
                var day = EndDayOfMonthInt(Month, Year).ToString();
                return CalendarToMiladi(Year + " /" + Month + "/" + day);

            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);

                return DateTime.Now;
            }

        }

        /// <summary>
        /// Returns the first of 31, 30 and 29 that makes a parseable date, else 28. For month 2 of
        /// a non-leap year the three probes fail and 28 is returned. If probing throws, the error
        /// is logged and 30 is returned.
        /// </summary>
        public int EndDayOfMonthInt(short civilMonth, int civilyear)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    if (CheckDate(civilyear + "/" + civilMonth + "/31"))
                        return 31;
                    else if (CheckDate(civilyear + "/" + civilMonth + "/30"))
                        return 30;
                    else if (CheckDate(civilyear + "/" + civilMonth + "/29"))
                        return 29;
                    else
                        return 28;
                }
                catch (Exception exc)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exc);

                }
                return 30;
            }
        }

        /// <summary>
        /// Returns English names whatever the current culture is. The final null is reached only
        /// for a DayOfWeek value outside the seven named ones.
        /// </summary>
        public override string GetDayNameOfWeek(DateTime dateM)
        {
            DayOfWeek day = dateM.DayOfWeek;
            switch (day)
            {
                case DayOfWeek.Friday: return ("Friday");
                case DayOfWeek.Monday: return ("Monday");
                case DayOfWeek.Saturday: return ("Saturday");
                case DayOfWeek.Sunday: return ("Sunday");
                case DayOfWeek.Thursday: return ("Thursday");
                case DayOfWeek.Tuesday: return ("Tuesday");
                case DayOfWeek.Wednesday: return ("Wednesday");
            }
            return null;
        }

    
        /// <summary>
        /// Indexes the array directly, so a month outside 1–12 throws IndexOutOfRangeException to
        /// the caller.
        /// </summary>
        public string GetMonthName(string month) => InternationalmonthNames[Utilities.ParseToInt(month) - 1];

        public string GetMonthName(DateTime date) => InternationalmonthNames[date.Month - 1];
        
        /// <summary>
        /// Already Gregorian, so this only formats the value with the current culture's default
        /// DateTime format.
        /// </summary>
        public string MiladiToCalendar(DateTime dateM)
        {
            return dateM.ToString();
        }

        public DateTime StartDayOfMonth()
        {
            return new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
        }

        public DateTime StartDayOfMonth(short Month, int Year)
        {
            return new DateTime(Year, Month, 1);

        }

        public string Today()
        {
            return DateTime.Now.ToString();
        }

        /// <summary>
        /// Combines the weekday name from the "en-En" culture, the day of the month and the name
        /// from InternationalmonthNames, separated by spaces. Any exception, including one from
        /// culture creation, gives "".
        /// </summary>
        public string ToLongDateWithoutYear(DateTime dateM)
        {
            string ret = "";
            try
            {

                GregorianCalendar x = new GregorianCalendar();
                var globalizationData = CultureInfo.CreateSpecificCulture("en-En");
                ret = globalizationData.DateTimeFormat.DayNames[(int)x.GetDayOfWeek(dateM)] + ' ' + x.GetDayOfMonth(dateM) + ' ' + GetMonthName(dateM);
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);

                return "";
            }
            return ret;
        }

        public string ToShortDate(DateTime dateM)
        {
            // In a custom format string '/' is the culture's date separator, so the output does
            // not always contain slashes.
            return (dateM.ToString("yyyy/MM/dd"));
        }

        public int GetMonthOfDate(string date)
        {
            return GetMonthOfDate_(date);
        }
        public string GetPartday(string date , EnPartDate type)
        {
            return GetPartday_(date , type);
        }
        public int GetYearOfDate(string date)
        {
            return GetYearOfDate_(date);
        }

        public string Minutes2TimeFormat(int min)
        {
            return Minutes2TimeFormat_(min);
        }

        public int GetDayOfDate(string date)
        {
            return GetDayOfDate_(date);
        }

        public string ToLongTimeString(DateTime dateM)
        {
            return ToLongTimeString_(dateM);
        }

        /// <summary>
        /// Gives the last day of the current month, found by probing month lengths as
        /// EndDayOfMonthInt does. On failure the current time is returned.
        /// </summary>
        public DateTime EndDayOfMonth()
        {

            using (new JaegerMonitor())
            {
                try
                {
                    int year = DateTime.Now.Year;
                    var month = short.Parse(DateTime.Now.Month.ToString());
                    var endDay = EndDayOfMonthInt(month, year);
                    return CalendarToMiladi(year + "/" + month + "/" + endDay.ToString());

                }
                catch (Exception exc)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exc, "solarDate:" + DateTime.Now);
                    return DateTime.Now;

                }

            }

        }

        /// <summary>
        /// GetYearOfDate and GetMonthOfDate return 0 for malformed input, and the DateTime
        /// constructor then throws ArgumentOutOfRangeException. That exception is not caught here.
        /// </summary>
        public DateTime StartDayOfMonth(string Date)
        {
            return new DateTime(GetYearOfDate(Date), GetMonthOfDate(Date), 1);

        }

        /// <summary>
        /// Returns "0" for an unparseable date; otherwise AddMonths moves to the last valid day
        /// when the target month is shorter.
        /// </summary>
        public string AddMonth(string Date, int Count)
        {

            try
            {
                if (!CheckDate(Date))
                    return ("0");
                var dateSpl = Text.SplitString(Date, " /\\\r\n\t)(-_=+%$#@*|><,`~'\".?؟،;:");

                GregorianCalendar miladiC = new GregorianCalendar();
                DateTime ret = miladiC.AddMonths(new DateTime(Convert.ToInt32(dateSpl[0]), Convert.ToInt32(dateSpl[1]), Convert.ToInt32(dateSpl[2]), miladiC), Count);
                return ret.ToString();

            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);

                return "";
            }
        }

        /// <summary>
        /// Builds the text from the string form of dateM read back through the year, month and
        /// weekday helpers. Any exception leaves the result "".
        /// </summary>
        public string MiladitoCalenderText(DateTime dateM)
        {
            string result = "";
            try
            {
                string str = MiladiToCalendar(dateM);


                var sol = GetDayNameOfWeek((CalendarToMiladi(str)));

                result = (GetDayNameOfWeek(dateM) + " " + GetYearOfDate(str) + '/' + GetMonthOfDate(str) + '/' + sol);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);

            }
            return result;
        }

        public string[] GetListOfMonth()
        {
            // Returns the shared static array itself, so a caller writing into it changes month
            // names for every instance.
            return InternationalmonthNames;
        }

        public string DateToFormatTime(DateTime dt)
        {
            return DateToFormatTime_(dt);
        }    
        
        /// <summary>
        /// Reloads Content through the base GetAll and replaces LstLangauge only when the result
        /// has no error, so a failed reload keeps the old dictionary.
        /// </summary>
        public async Task<ReturnedSaveFuncInfoWithValue<ConcurrentDictionary<string , string>>> GetAll()
        {
            var ret = await GetAll(Content);
            if (!ret.HasError)
                LstLangauge = ret.value;

            return ret;
        }
        /// <summary>
        /// Hides the base method with new, so calls through a BaseCalendar reference run the
        /// unlocked base version. This semaphore is separate from the base one that guards loading.
        /// </summary>
        public new async Task<string> GetValueAsync(string key)
        {
       
       // Acquired before the try, so Release in finally runs only after a successful wait. After
       // Dispose this wait throws ObjectDisposedException to the caller.
       await _fileReadSemaphore.WaitAsync();
        try
            {
            if (string.IsNullOrEmpty(key))
                {
                return "";
                }
            if (LstLangauge == null)
                {
                return key;
                }
            
            if(LstLangauge.TryGetValue(key, out string value))
                return value;

            return key;
                        }
                catch (Exception exc)
        {
        WebErrorLog.ErrorLogInstance.StartLog(exc);

        return key;
        }
        finally
            {
            _fileReadSemaphore.Release();
            }
             
        }
        /// <summary>
        /// Repeat calls return early through IsDisposed. It disposes only this class's own
        /// semaphore.
        /// </summary>
        public void Dispose()
            {

            try
                {
                if (IsDisposed)
                    return;
                this.IsDisposed = true;
                this._fileReadSemaphore?.Dispose();

                }
            catch(Exception exc)
                {
                WebErrorLog.ErrorLogInstance.StartLog(exc);

                }
            }
        #endregion
    }
