/*
 * Keeps lists of regular-expression pattern strings for modem event text (hook on and off, dialed
 * numbers, caller ID, ring, answer, missed call, device and line connect or disconnect) and stores
 * them in Modem.txt under Path. Each list property loads lazily on its first read, taking every
 * line whose key prefix matches without regard to case. When nothing is found, it adds built-in
 * defaults and writes them back, then serves the cached list. Each setter replaces the cache and
 * rewrites that key's lines through WriteLineNo. Path and Content are shared static state, so they
 * must be set before the first read, because a cached list is not reloaded when Path changes;
 * errors go to WebErrorLog instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PacketParser.Entities.CRM
{
    /// <summary>
    /// All members are static, so one set of cached lists and one file location serve every caller
    /// in the process.
    /// </summary>
    public class ModemRegex
    {
        /// <summary>
        /// Directory holding Modem.txt and Modem_Helper.txt. Callers turn a null into an empty
        /// string, and Path.Combine then yields the bare file name, which resolves against the
        /// current working directory.
        /// </summary>
        public static string Path { get; set; }

        /// <summary>
        /// Text written to Modem_Helper.txt, but only when that file does not exist yet, so later
        /// changes to Content never reach an existing file.
        /// </summary>
        public static string Content { get; set; }

        /// <summary>
        /// Short-format default: any run of L letters, then spaces or digits captured as Line, then
        /// :Onhook@. For example, L 1:Onhook@ gives Line " 1" with the space kept, and L:Onhook@
        /// gives an empty Line.
        /// </summary>
        private static string _regexHookOnDf1 = @"L*(?<Line>[ 0-9]*):Onhook@";

        private static string _regexHookOnDf2 = @"D(?<Device>[0-9]+):L(?<Line>[0-9]+):HookOn.";

        /// <summary>
        /// Null until the first get, then holds the very list instance that the getter hands out.
        /// </summary>
        private static List<string> _regexHookOn;
        public static List<string> RegexHookOn
        {
            get
            {
                try
                {
                    // Loads only once, so later reads reuse the cache even if Modem.txt changes on
                    // disk.
                    if (_regexHookOn == null)
                    {
                        _regexHookOn = ReadLineNo("HookOn :", Path ?? "");
                    }

                    // An empty result brings back both defaults and saves them. That happens when
                    // the file is missing, when it has no HookOn lines, or when a setter stored an
                    // empty list.
                    if (_regexHookOn.Count == 0)
                    {
                        _regexHookOn.Add(_regexHookOnDf1);
                        _regexHookOn.Add(_regexHookOnDf2);

                        // Writes the defaults under the HookOn key in Modem.txt, creating that
                        // file, and Modem_Helper.txt from Content, if either is absent.
                        WriteLineNo("HookOn :", _regexHookOn, Path ?? "", Content ?? "");
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                // Returns the cached list itself, so a caller that edits it changes what later
                // reads see, but nothing is saved until the setter runs.
                return _regexHookOn;
            }
            set
            {
                try
                {
                    // The cache is replaced before writing, so the new list is used in memory even
                    // when WriteLineNo fails and only logs.
                    _regexHookOn = value;
                    // A null value makes WriteLineNo fail in its loop over data before the file is
                    // written. The file stays untouched, and the next get finds a null cache and
                    // reloads from the file.
                    WriteLineNo("HookOn :", value, Path ?? "", Content ?? "");
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Same short format as the hook-on default, but ending in :Offhook@.
        /// </summary>
        private static string _regexHookOffDf1 = @"L*(?<Line>[ 0-9]*):Offhook@";

        private static string _regexHookOffDf2 = @"D(?<Device>[0-9]+):L(?<Line>[0-9]+):HookOff.";

        private static List<string> _regexHookOff;
        /// <summary>
        /// Same load, seed and save cycle as RegexHookOn, under the key HookOff :. The two keys
        /// differ right after Hook, so neither prefix picks up the other's lines.
        /// </summary>
        public static List<string> RegexHookOff
        {
            get
            {
                try
                {
                    if (_regexHookOff == null)
                    {
                        _regexHookOff = ReadLineNo("HookOff :", Path ?? "");
                    }

                    if (_regexHookOff.Count == 0)
                    {
                        _regexHookOff.Add(_regexHookOffDf1);
                        _regexHookOff.Add(_regexHookOffDf2);

                        WriteLineNo("HookOff :", _regexHookOff, Path ?? "", Content ?? "");
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return _regexHookOff;
            }
            set
            {
                try
                {
                    _regexHookOff = value;
                    WriteLineNo("HookOff :", value, Path ?? "", Content ?? "");
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        private static string _regexDialedDf1 = @"L*(?<Line>[ 0-9]*):Dialed:(?<Number>[0-9]*)@";

        /// <summary>
        /// Number needs at least one digit, and the trailing dot must take one character after it,
        /// so D1:L1:DIAL=123; gives 123. If the text ends right after the digits, backtracking
        /// hands the last digit to the dot and Number becomes 12.
        /// </summary>
        private static string _regexDialedDf2 = @"D(?<Device>[0-9]+):L(?<Line>[0-9]+):DIAL=(?<Number>[0-9]+).";

        private static List<string> _regexDialed;
        /// <summary>
        /// The key Dialed : has a space before the colon, so lines under DialedFromServer : do not
        /// match it.
        /// </summary>
        public static List<string> RegexDialed
        {
            get
            {
                try
                {
                    if (_regexDialed == null)
                    {
                        _regexDialed = ReadLineNo("Dialed :", Path ?? "");
                    }

                    if (_regexDialed.Count == 0)
                    {
                        _regexDialed.Add(_regexDialedDf1);
                        _regexDialed.Add(_regexDialedDf2);

                        WriteLineNo("Dialed :", _regexDialed, Path ?? "", Content ?? "");
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return _regexDialed;
            }
            set
            {
                try
                {
                    _regexDialed = value;
                    WriteLineNo("Dialed :", value, Path ?? "", Content ?? "");
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Duration may be empty, so D1:L2:Duration=:DialedFromServer=55; gives an empty Duration
        /// and Number 55.
        /// </summary>
        private static string _regexDialedFromServerDf1 = @"D(?<Device>[0-9]+):L(?<Line>[0-9]+):Duration=(?<Duration>[0-9]*):DialedFromServer=(?<Number>[0-9]+).";

        private static List<string> _regexDialedFromServer;
        /// <summary>
        /// Seeds a single default, so on first run this list holds one pattern rather than two.
        /// </summary>
        public static List<string> RegexDialedFromServer
        {
            get
            {
                try
                {
                    if (_regexDialedFromServer == null)
                    {
                        _regexDialedFromServer = ReadLineNo("DialedFromServer :", Path ?? "");
                    }

                    if (_regexDialedFromServer.Count == 0)
                    {
                        _regexDialedFromServer.Add(_regexDialedFromServerDf1);

                        WriteLineNo("DialedFromServer :", _regexDialedFromServer, Path ?? "", Content ?? "");
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return _regexDialedFromServer;
            }
            set
            {
                try
                {
                    _regexDialedFromServer = value;
                    WriteLineNo("DialedFromServer :", value, Path ?? "", Content ?? "");
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        private static string _regexCallerIdNumberDf1 = @"L*(?<Line>[ 0-9]*):(?<Number>[0-9]*)@";

        /// <summary>
        /// Number may start with any mix of B, b or + before its digits, so D1:L1:CallerID=+98912;
        /// gives Number +98912.
        /// </summary>
        private static string _regexCallerIdNumberDf2 = @"D(?<Device>[0-9]+):L(?<Line>[0-9]+):CallerID=(?<Number>[Bb+]*[0-9]+).";

        private static List<string> _regexCallerIdNumber;
        public static List<string> RegexCallerIdNumber
        {
            get
            {
                try
                {
                    if (_regexCallerIdNumber == null)
                    {
                        _regexCallerIdNumber = ReadLineNo("CallerID :", Path ?? "");
                    }

                    if (_regexCallerIdNumber.Count == 0)
                    {
                        _regexCallerIdNumber.Add(_regexCallerIdNumberDf1);
                        _regexCallerIdNumber.Add(_regexCallerIdNumberDf2);

                        WriteLineNo("CallerID :", _regexCallerIdNumber, Path ?? "", Content ?? "");
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return _regexCallerIdNumber;
            }
            set
            {
                try
                {
                    _regexCallerIdNumber = value;
                    WriteLineNo("CallerID :", value, Path ?? "", Content ?? "");
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Has no named groups. It matches a colon, digits and @, such as :0912@ inside L1:0912@,
        /// so the matched text includes the colon and the @.
        /// </summary>
        private static string _regexCallerIdNumberDataNumberDf = @":[0-9]+@";

        private static List<string> _regexCallerIdNumberDataNumber;
        /// <summary>
        /// As with every key here, matching ignores case on both read and write, so a line written
        /// as regex_callerIDnumber_data_number : still belongs to this list.
        /// </summary>
        public static List<string> RegexCallerIdNumberDataNumber
        {
            get
            {
                try
                {
                    if (_regexCallerIdNumberDataNumber == null)
                    {
                        _regexCallerIdNumberDataNumber = ReadLineNo("Regex_CallerIDNumber_Data_Number :", Path ?? "");
                    }

                    if (_regexCallerIdNumberDataNumber.Count == 0)
                    {
                        _regexCallerIdNumberDataNumber.Add(_regexCallerIdNumberDataNumberDf);

                        WriteLineNo("Regex_CallerIDNumber_Data_Number :", _regexCallerIdNumberDataNumber, Path ?? "", Content ?? "");
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return _regexCallerIdNumberDataNumber;
            }
            set
            {
                try
                {
                    _regexCallerIdNumberDataNumber = value;
                    WriteLineNo("Regex_CallerIDNumber_Data_Number :", value, Path ?? "", Content ?? "");
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Matches the line prefix of the short format, such as L1: or L 12:, again with no named
        /// groups. Every part except the colon is optional, so a lone colon also matches.
        /// </summary>
        private static string _regexCallerIdNumberDataLineDf = @"L*[ 0-9]*:";

        private static List<string> _regexCallerIdNumberDataLine;
        public static List<string> RegexCallerIdNumberDataLine
        {
            get
            {
                try
                {
                    if (_regexCallerIdNumberDataLine == null)
                    {
                        _regexCallerIdNumberDataLine = ReadLineNo("Regex_CallerIDNumber_Data_Line :", Path ?? "");
                    }

                    if (_regexCallerIdNumberDataLine.Count == 0)
                    {
                        _regexCallerIdNumberDataLine.Add(_regexCallerIdNumberDataLineDf);

                        WriteLineNo("Regex_CallerIDNumber_Data_Line :", _regexCallerIdNumberDataLine, Path ?? "", Content ?? "");
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return _regexCallerIdNumberDataLine;
            }
            set
            {
                try
                {
                    _regexCallerIdNumberDataLine = value;
                    WriteLineNo("Regex_CallerIDNumber_Data_Line :", value, Path ?? "", Content ?? "");
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// This list has no default, so it stays empty when Modem.txt has no matching lines, and a
        /// read never writes the file.
        /// </summary>
        private static List<string> _initializer;
        public static List<string> Initializer
        {
            get
            {
                try
                {
                    if (_initializer == null)
                    {
                        // The key is the string 6 with no separator, so every line starting with
                        // the digit 6 is taken. The rest of the line after that one character
                        // becomes an entry, so 6 :ABC yields :ABC after trimming.
                        _initializer = ReadLineNo(Convert.ToString(6), Path ?? "");
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                // A null cache, including one left by assigning null, is refilled from ReadLineNo,
                // so a missing file gives an empty list here.
                return _initializer;
            }
            set
            {
                try
                {
                    _initializer = value;
                    WriteLineNo(Convert.ToString(6), value, Path ?? "", Content ?? "");
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// D1:L2:MissedCall,Ring=3; gives Action MissedCall, Msg Ring=3 and Other 3. Other is
        /// nested inside Msg.
        /// </summary>
        private static string _regexMissCallDf = @"D(?<Device>[0-9]+):L(?<Line>[0-9]+):(?<Action>MissedCall),(?<Msg>Ring=(?<Other>[0-9]+)).";

        private static List<string> _regexMissCall;
        public static List<string> RegexMissCall
        {
            get
            {
                try
                {
                    if (_regexMissCall == null)
                    {
                        _regexMissCall = ReadLineNo("MissedCall :", Path ?? "");
                    }

                    if (_regexMissCall.Count == 0)
                    {
                        _regexMissCall.Add(_regexMissCallDf);

                        WriteLineNo("MissedCall :", _regexMissCall, Path ?? "", Content ?? "");
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return _regexMissCall;
            }
            set
            {
                try
                {
                    _regexMissCall = value;
                    WriteLineNo("MissedCall :", value, Path ?? "", Content ?? "");
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        private static string _regexDeviceConnectDf = @"D(?<Device>[0-9]+):(?<Action>DeviceConnect),Serial=(?<Msg>[0-9]+),CountLine=(?<LINE>[0-9]+).";

        private static List<string> _regexDeviceConnect;
        public static List<string> RegexDeviceConnect
        {
            get
            {
                try
                {
                    if (_regexDeviceConnect == null)
                    {
                        _regexDeviceConnect = ReadLineNo("DeviceConnect :", Path ?? "");
                    }

                    if (_regexDeviceConnect.Count == 0)
                    {
                        _regexDeviceConnect.Add(_regexDeviceConnectDf);

                        WriteLineNo("DeviceConnect :", _regexDeviceConnect, Path ?? "", Content ?? "");
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return _regexDeviceConnect;
            }
            set
            {
                try
                {
                    _regexDeviceConnect = value;
                    WriteLineNo("DeviceConnect :", value, Path ?? "", Content ?? "");
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Has a device part but no line part: D2:DeviceDisconnect; gives Device 2.
        /// </summary>
        private static string _regexDeviceDisconnectDf = @"D(?<Device>[0-9]+):DeviceDisconnect.";

        private static List<string> _regexDeviceDisconnect;
        public static List<string> RegexDeviceDisconnect
        {
            get
            {
                try
                {
                    if (_regexDeviceDisconnect == null)
                    {
                        _regexDeviceDisconnect = ReadLineNo("DeviceDisconnect :", Path ?? "");
                    }
                    if (_regexDeviceDisconnect.Count == 0)
                    {
                        _regexDeviceDisconnect.Add(_regexDeviceDisconnectDf);

                        WriteLineNo("DeviceDisconnect :", _regexDeviceDisconnect, Path ?? "", Content ?? "");
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return _regexDeviceDisconnect;
            }
            set
            {
                try
                {
                    _regexDeviceDisconnect = value;
                    WriteLineNo("DeviceDisconnect :", value, Path ?? "", Content ?? "");
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        private static string _regexLineDisconnectDf = @"D(?<Device>[0-9]+):L(?<Line>[0-9]+):LineDisconnect.";

        private static List<string> _regexLineDisconnect;
        public static List<string> RegexLineDisconnect
        {
            get
            {
                try
                {
                    if (_regexLineDisconnect == null)
                    {
                        _regexLineDisconnect = ReadLineNo("LineDisconnect :", Path ?? "");
                    }
                    if (_regexLineDisconnect.Count == 0)
                    {
                        _regexLineDisconnect.Add(_regexLineDisconnectDf);

                        WriteLineNo("LineDisconnect :", _regexLineDisconnect, Path ?? "", Content ?? "");
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return _regexLineDisconnect;
            }
            set
            {
                try
                {
                    _regexLineDisconnect = value;
                    WriteLineNo("LineDisconnect :", value, Path ?? "", Content ?? "");
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// The count group is named MSG and may be empty, so D1:L1:Ring=; gives an empty MSG, with
        /// the semicolon taken by the dot.
        /// </summary>
        private static string _regexRingDf = @"D(?<Device>[0-9]+):L(?<Line>[0-9]+):(?<Action>Ring)=(?<MSG>[0-9]*).";

        private static List<string> _regexRing;
        public static List<string> RegexRing
        {
            get
            {
                try
                {
                    if (_regexRing == null)
                    {
                        _regexRing = ReadLineNo("Ring :", Path ?? "");
                    }
                    if (_regexRing.Count == 0)
                    {
                        _regexRing.Add(_regexRingDf);

                        WriteLineNo("Ring :", _regexRing, Path ?? "", Content ?? "");
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return _regexRing;
            }
            set
            {
                try
                {
                    _regexRing = value;
                    WriteLineNo("Ring :", value, Path ?? "", Content ?? "");
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        private static string _regexAnyActionDf2 = @"D(?<Device>[0-9]+):L(?<Line>[0-9]+):Answer.";

        private static List<string> _regexAnswer;
        public static List<string> RegexAnswer
        {
            get
            {
                try
                {
                    if (_regexAnswer == null)
                    {
                        _regexAnswer = ReadLineNo("Answer :", Path ?? "");
                    }
                    if (_regexAnswer.Count == 0)
                    {
                        _regexAnswer.Add(_regexAnyActionDf2);

                        WriteLineNo("Answer :", _regexAnswer, Path ?? "", Content ?? "");
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return _regexAnswer;
            }
            set
            {
                try
                {
                    _regexAnswer = value;
                    WriteLineNo("Answer :", value, Path ?? "", Content ?? "");
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        private static List<string> _regexAnyAction;
        /// <summary>
        /// Its default is the Answer pattern, so on first run it matches the same text as
        /// RegexAnswer until Modem.txt lists other patterns under AnyAction :.
        /// </summary>
        public static List<string> RegexAnyAction
        {
            get
            {
                try
                {
                    if (_regexAnyAction == null)
                    {
                        _regexAnyAction = ReadLineNo("AnyAction :", Path ?? "");
                    }
                    if (_regexAnyAction.Count == 0)
                    {
                        _regexAnyAction.Add(_regexAnyActionDf2);

                        WriteLineNo("AnyAction :", _regexAnyAction, Path ?? "", Content ?? "");
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return _regexAnyAction;
            }
            set
            {
                try
                {
                    _regexAnyAction = value;
                    WriteLineNo("AnyAction :", value, Path ?? "", Content ?? "");
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Collects every line of Modem.txt under path that starts with the key and returns the
        /// rest of each line, trimmed, in file order. A missing file gives an empty list, and an
        /// error caught below gives whatever had been collected so far.
        /// </summary>
        private static List<string> ReadLineNo(string sample, string path)
        {
            var res = new List<string>();
            // Upper-casing both the key here and each line below makes the match ignore case, and
            // it also means every entry returned is in upper case.
            sample = sample.ToUpper();
            try
            {
                var file = System.IO.Path.Combine(path, "Modem.txt");

                if (!File.Exists(file))
                {
                    return res;
                }

                List<string> lstt = File.ReadAllLines(file)?.ToList();

                foreach (var item in lstt)
                {
                    if (item.ToUpper().StartsWith(sample))
                    {
                        // The cut uses the key's length, so for key HOOKON : and line hookon : abc
                        // the remainder is " ABC", which the trim turns into ABC.
                        var x = item.ToUpper().Substring(sample.Length);
                        res.Add(x.Trim());
                    }
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return res;
        }

        /// <summary>
        /// Replaces every line under regText in Modem.txt with regText followed by each entry of
        /// data, keeping all other lines in their order.
        /// </summary>
        private static void WriteLineNo(string regText, List<string> data, string path, string content)
        {
            try
            {
                var file = System.IO.Path.Combine(path, "Modem.txt");
                if (!File.Exists(file))
                {
                    File.WriteAllText(file, "");
                }

                List<string> temp = File.ReadAllLines(file)?.ToList();
                // The index is a short with checked increments. If more than 32767 lines remain
                // outside the key, an OverflowException is raised, which is logged, and the file
                // is left unwritten.
                short i = 0;
                while (i < temp.Count)
                {
                    // Removing without advancing i rechecks the line that slides into slot i, so
                    // consecutive entries under the same key are all dropped. The comparison
                    // ignores case.
                    if (temp[i].StartsWith(regText, StringComparison.OrdinalIgnoreCase))
                    {
                        temp.RemoveAt(i);
                    }
                    else
                    {
                        i = checked((short)(i + 1));
                    }
                }
                // New entries go at the end, so rewriting a key moves its block after all other
                // lines, and an empty data list leaves the key with no lines.
                foreach (var item in data)
                {
                    temp.Add(regText + item);
                }
                // The file is rewritten in full from temp. Before this point it is only created
                // empty when missing, so a failure above leaves existing content as it was.
                File.WriteAllLines(file, temp.ToArray());


                // Runs only after Modem.txt was written. The helper file is created from content
                // only when missing and is never overwritten.
                var file5 = System.IO.Path.Combine(path, "Modem_Helper.txt");
                if (!File.Exists(file5))
                {
                    File.WriteAllText(file5, content);
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
