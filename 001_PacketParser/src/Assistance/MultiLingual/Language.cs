using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace PacketParser.Assistance.MultiLingual
{
    /// <summary>
    /// One line of a translation list, written key=value. A line without "=" (or with an empty
    /// key) leaves KeyLang empty, so BaseCalendar skips it.
    /// </summary>
    public class Language : ILanguage
    {
        private static readonly Regex _parameter = new Regex(@"\[(?<key>[^\[\]]+)\]", RegexOptions.Compiled);

        public string KeyLang { get; set; } = "";
        public string ValueLang { get; set; } = "";

        public Language(string line)
        {
            try
            {
                if (string.IsNullOrEmpty(line))
                    return;
                var index = line.IndexOf('=');
                if (index <= 0)
                    return;
                KeyLang = line.Substring(0, index).Trim();
                ValueLang = line.Substring(index + 1).Trim();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "Line:" + line);
            }
        }

        /// <summary>
        /// The keys written in square brackets in a text, in order: "[Save] [Customer]" gives
        /// Save and Customer. An empty list when there are none.
        /// </summary>
        public static List<string> ChecKParamters(string text)
        {
            var ret = new List<string>();
            try
            {
                if (string.IsNullOrEmpty(text))
                    return ret;
                foreach (Match match in _parameter.Matches(text))
                    ret.Add(match.Groups["key"].Value);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "Text:" + text);
            }
            return ret;
        }
    }
}
