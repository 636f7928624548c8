/*
 * Runs a case-insensitive regular expression over a text once, in the constructor, and keeps only
 * the first match: its text and its Match object. The properties then read that match as a
 * comma-separated placeholder such as "<NAME,10,R,DEC/>". Len takes the second field, Align the
 * first letter of the third, and PrintModifier the printMod group. Failures are logged through
 * WebErrorLog and do not propagate, and each property falls back to a default.
 */
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace PacketParser.Print
{
    public class ClsRegex
    {
        /// <summary>
        /// Stays null when the pattern finds nothing. SuccessfullMatch then stays "".
        /// </summary>
        Match _MatchObject;
        readonly string _Data = "";
        readonly string _EbarateBaGhaede = "";
        /// <summary>
        /// مچ شده
        /// </summary>
        public string SuccessfullMatch { get; private set; } = "";

        public ClsRegex(string Data, string EbarateBaGhaede)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    // Records the last step reached and is passed to the log as context. For
                    // example, 3 means the Regex constructor threw, typically because of an
                    // invalid pattern.
                    int partNumber = 0;
                    try
                    {
                        _Data = Data;  partNumber = 1;
                        _EbarateBaGhaede = EbarateBaGhaede; partNumber = 2;

                        partNumber = 3;
                        Regex objRegex = new Regex(_EbarateBaGhaede, RegexOptions.IgnoreCase);
                        partNumber = 4;
                        MatchCollection MatchResults = objRegex.Matches(_Data);
                        partNumber = 5;
                        partNumber = 6;
                        // The loop breaks on its first pass, so later matches are ignored.
                        foreach (Match item in MatchResults)
                        { partNumber = 7;
                            Match m2 = item; partNumber = 8;
                            SuccessfullMatch = m2.Value; partNumber = 9;
                            _MatchObject = item;partNumber = 10;
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        WebErrorLog.ErrorLogInstance.StartLog(ex, partNumber.ToString());
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }        
        }

        /// <summary>
        /// Parses the second comma field as a short. "&lt;QTY,8,R/&gt;" splits into "&lt;QTY", "8"
        /// and "R/&gt;", giving 8. A non-numeric field gives 0 through TryParse, and fewer than two
        /// fields also give 0.
        /// </summary>
        public short Len
        {
            get
            {
                try
                {
                    List<char> splitter = new List<char> { ',' };
                    var splitResult = SuccessfullMatch.Split(splitter.ToArray()).ToList();
                    if (splitResult.Count >= 2)
                    {
                        short.TryParse(splitResult[1], out short Len);
                        return Len;
                    }
                    else
                    {
                        return 0;
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return 0;
                }
            }
        }
        /// <summary>
        /// Takes the first character of the third field, uppercased. "R/&gt;" gives "R". Fewer than
        /// three fields give "R". An empty third field makes Substring throw, and the catch also
        /// returns "R".
        /// </summary>
        public string Align
        {
            get
            {
                try
                {
                    List<char> splitter = new List<char> { ',' };
                    var splitResult = SuccessfullMatch.Split(splitter.ToArray()).ToList();
                    if (splitResult.Count >= 3)
                    {
                        return splitResult[2].Substring(0, 1).ToUpper();
                    }
                    else
                    {
                        return "R";
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return "R";
                }
            }
        }
        /// <summary>
        /// Reads the pattern's named group printMod and returns "" when that group captured
        /// nothing.
        /// </summary>
        public string PrintModifier
        {
            get
            {
                try
                {
                    if (_MatchObject.Groups.Count > 0)
                    {
                        if (_MatchObject.Groups["printMod"].Length > 0)
                        {
                            return _MatchObject.Groups["printMod"].Value;
                        }
                    }
                    return "";
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return "R";
                }
            }
        }
    }
}
