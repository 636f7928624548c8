/*
 * Runs each configured regular expression over an uppercased copy of the input and returns what
 * matched as a flat list of strings. Calc returns whole matches; the other methods return named
 * groups, a fixed number per match in a fixed order, so callers read the list in strides. On any
 * exception the error is logged and the list gathered so far is returned, so callers get a
 * possibly partial list instead of an exception.
 */
using System;
using System.Collections.Generic;
using PacketParser.Entities;
using System.Text.RegularExpressions;

namespace PacketParser.Assistance
{
    public class RegexInfo
    {
        /// <summary>
        /// Uses IgnoreCase with the pattern left as written; results follow pattern order, then
        /// match order within the input.
        /// </summary>
        public static List<string> Calc(string data, List<string> reg, string content)
        {
            var ret = new List<string>();
            var     line = 0;
            try
            {
                data = data.ToUpper();
                foreach (var r in reg)
                {
                    var regex      = new Regex(r, RegexOptions.IgnoreCase);
                    var matches    = regex.Matches(data);
                    // line is logged with any exception to show how far the loop got.
                    line = 11;
                    foreach (Match match in matches)
                    {
                        line = 12;
                        ret.Add(match.Value);
                        line = 7;
                    }
                }
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e,$"Line:{line}");
            }

            return ret;
        }

        /// <summary>
        /// Adds three strings per match, DEVICE, LINE then NUMBER, so two matches give six items:
        /// device1, line1, number1, device2, line2, number2. A group that the pattern lacks or that
        /// did not take part adds an empty string, keeping the stride intact.
        /// </summary>
        public static List<string> CalcNumber(string data, List<string> reg)
        {
            var ret = new List<string>();
            try
            {
                data = data.ToUpper();
                foreach (var r in reg)
                {
                    // The pattern itself is uppercased, so group names are found as DEVICE, LINE
                    // and NUMBER whatever case the configuration uses; this also turns lowercase
                    // escapes such as \d or \s into their uppercase forms.
                    var regex   = new Regex(r.ToUpper());
                    var matches = regex.Matches(data);
                    foreach (Match match in matches)
                    {
                        ret.Add(match.Groups["DEVICE"].Value);
                        ret.Add(match.Groups["LINE"].Value);
                        ret.Add(match.Groups["NUMBER"].Value);
                    }
                }
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }

            return ret;
        }

        /// <summary>
        /// Four strings per match in the order DEVICE, LINE, DURATION, NUMBER; DURATION comes
        /// before NUMBER here, unlike the incoming-call order.
        /// </summary>
        public static List<string> CalcDialFromServer(string data, List<string> regexDialedFromServer)
        {
            var ret = new List<string>();
            try
            {
                data = data.ToUpper();
                foreach (var r in regexDialedFromServer)
                {
                    var regex   = new Regex(r.ToUpper());
                    var matches = regex.Matches(data);
                    foreach (Match match in matches)
                    {
                        ret.Add(match.Groups["DEVICE"].Value);
                        ret.Add(match.Groups["LINE"].Value);
                        ret.Add(match.Groups["DURATION"].Value);
                        ret.Add(match.Groups["NUMBER"].Value);
                    }
                }
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }

            return ret;
        }

        /// <summary>
        /// Four strings per match: DEVICE, LINE, ACTION, MSG. Because the input is uppercased
        /// first, MSG comes back in upper case.
        /// </summary>
        public static List<string> CalcOtherEvent(string data, List<string> reg)
        {
            var ret = new List<string>();
            try
            {
                data = data.ToUpper();
                foreach (var r in reg)
                {
                    var regex      = new Regex(r.ToUpper());
                    var matches    = regex.Matches(data);


                    foreach (Match match in matches)
                    {
                        ret.Add(match.Groups["DEVICE"].Value);
                        ret.Add(match.Groups["LINE"].Value);
                        ret.Add(match.Groups["ACTION"].Value);
                        ret.Add(match.Groups["MSG"].Value);
                    }
                }
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }

            return ret;
        }

        /// <summary>
        /// Four strings per match: DATE, LINE, NUMBER, DURATION; DATE is returned as the matched
        /// uppercased text, not parsed.
        /// </summary>
        public static List<string> CalcIncomingCallEvent(string data, List<string> reg)
        {
            var ret = new List<string>();
            try
            {
                data = data.ToUpper();
                foreach (var r in reg)
                {
                    var regex      = new Regex(r.ToUpper());
                    var matches    = regex.Matches(data);


                    foreach (Match match in matches)
                    {
                        ret.Add(match.Groups["DATE"].Value);
                        ret.Add(match.Groups["LINE"].Value);
                        ret.Add(match.Groups["NUMBER"].Value);
                        ret.Add(match.Groups["DURATION"].Value);
                    }
                }
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }

            return ret;
        }

        /// <summary>
        /// Five strings per match: DATE, LINE, NUMBER, CONUMBER, DURATION, so callers step through
        /// the list in fives.
        /// </summary>
        public static List<string> CalcOutgoingCallEvent(string data, List<string> reg)
        {
            var ret = new List<string>();
            try
            {
                data = data.ToUpper();
                foreach (var r in reg)
                {
                    var regex      = new Regex(r.ToUpper());
                    var matches    = regex.Matches(data);


                    foreach (Match match in matches)
                    {
                        ret.Add(match.Groups["DATE"].Value);
                        ret.Add(match.Groups["LINE"].Value);
                        ret.Add(match.Groups["NUMBER"].Value);
                        ret.Add(match.Groups["CONUMBER"].Value);
                        ret.Add(match.Groups["DURATION"].Value);
                    }
                }
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }

            return ret;
        }
    }
}
