/*
 * Static helpers that convert between minute or second counts and clock-style strings, plus small
 * pieces of minute arithmetic. Several overloads share the name IntToTime with different meanings:
 * seconds to a formatted string, "h:mm" text to minutes, and minutes to "hh:mm". Most methods log
 * failures through WebErrorLog and return 0 or an empty string.
 */
using PacketParser.Entities;
using System;

namespace PacketParser
{
    public class Time
    {
        public static string IntToTime(double second, string format = "mm:ss")
        {
            // The checked cast throws OverflowException, which is not caught here, for NaN or
            // values outside the int range. Fractions are truncated.
            return IntToTime(checked((int)second), format);
        }

        /// <summary>
        /// Adds the seconds to a fixed base date and formats the result, so the default "mm:ss"
        /// drops whole hours: 3725 gives "02:05". A call with a single int argument binds to
        /// IntToTime(int min) instead, so this overload needs the format passed explicitly.
        /// </summary>
        public static string IntToTime(int second, string format = "mm:ss")
        {
            try
            {
                var d = new DateTime(1900, 1, 1).AddSeconds(second);
                return d.ToString(format);
            }
            catch (Exception ex)
            {
                _ = WebErrorLog.ErrorLogInstance.StartLog(ex, $"second:{second}//format:{format}");
                return "";
            }

        }
        /// <summary>
        /// Parses both strings as date-times in the current culture, treating blank ones as
        /// midnight. It returns the whole minutes from d1 to d2, truncated: "08:30" to "17:15"
        /// gives 525, and the reverse gives -525.
        /// </summary>
        public static int Diff(string d1, string d2)
        {
            try
            {
                if (string.IsNullOrEmpty(d1))
                {
                    d1 = "00:00";
                }

                if (string.IsNullOrEmpty(d2))
                {
                    d2 = "00:00";
                }

                DateTime myD1 = Convert.ToDateTime(d1);
                TimeSpan diff = Convert.ToDateTime(d2) - myD1;


                return (int)diff.TotalMinutes;
            }
            catch (Exception ex)
            {
                _ = WebErrorLog.ErrorLogInstance.StartLog(ex);
                return 0;
            }

        }


        public static int Hour(int minutes)
        {
            try
            {
                // Integer division truncates toward zero, so -75 gives -1, while Min(-75) gives
                // -15.
                return minutes / 60;

            }
            catch (Exception ex)
            {
                _ = WebErrorLog.ErrorLogInstance.StartLog(ex);
                return 0;
            }
        }

        public static int Min(int minutes)
        {
            try
            {
                return minutes % 60;
            }
            catch (Exception ex)
            {
                _ = WebErrorLog.ErrorLogInstance.StartLog(ex);
                return 0;
            }
        }

        /// <summary>
        /// Parses "h:mm" or bare hours into minutes: "2:30" gives 150 and "3" gives 180. Null or
        /// unparsable text is logged and gives 0.
        /// </summary>
        public static int IntToTime(string min)
        {
            try
            {
                if (string.IsNullOrEmpty(min.Trim()))
                {
                    return 0;
                }
                int h, m = 0;

                var index = min.IndexOf(":", StringComparison.Ordinal);
                if (index > -1)
                {
                    h = int.Parse(min.Substring(0, index));
                    m = int.Parse(min.Substring(index + 1));
                }
                else
                {
                    h = int.Parse(min);
                }

                return (h * 60) + m;
            }
            catch (Exception ex)
            {
                _ = WebErrorLog.ErrorLogInstance.StartLog(ex);
                return 0;
            }
        }

        /// <summary>
        /// Formats minutes as zero-padded hours and minutes and drops the sign. Both 125 and -125
        /// give "02:05", 6000 gives "100:00", and 0 gives an empty string.
        /// </summary>
        public static string IntToTime(int min)
        {
            if (min < 0)
            {
                min = min * -1;
            }
            if (min == 0)
            {
                return "";
            }
            var m = short.Parse((min % 60).ToString());
            // This overload has no catch, so hours beyond the short range make short.Parse throw
            // to the caller.
            var h = short.Parse(((min - m) / 60).ToString());
            var result = "";
            if (h < 10)
            {
                result = "0" + h;
            }
            else
            {
                result = h.ToString();
            }
            if (m < 10)
            {
                result = result + ":0" + m;
            }
            else
            {
                result = result + ":" + m;
            }
            return result;
        }

        /// <summary>
        /// Same parse as IntToTime(string), but through Utilities.ParseToInt, with errors logged
        /// via WebErrorLog.Instance.
        /// </summary>
        public static int TimeToInt(string min)
        {
            try
            {
                if (string.IsNullOrEmpty(min.Trim()))
                {
                    return 0;
                }
                var h = 0;
                var m = 0;

                var index = min.IndexOf(":", StringComparison.Ordinal);
                if (index > -1)
                {
                    h = Utilities.ParseToInt(min.Substring(0, index));
                    m = Utilities.ParseToInt(min.Substring(index + 1));
                }
                else
                {
                    h = Utilities.ParseToInt(min);
                }

                return (h * 60) + m;
            }
            catch (Exception ex)
            {
                _ = WebErrorLog.Instance.StartLog(ex);
                return 0;
            }
        }

    }
}
