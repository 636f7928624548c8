/*
 * Provides the shared calendar helpers and the key-to-text lookup for each calendar subclass. It
 * has fixed-position and slash-split parsers for year/month/day strings and minute and time-of-day
 * formatters. Each parser and formatter logs any exception and returns "0", 0, "00:00" or ""
 * instead of throwing. The constructor starts a background load that parses Content into
 * LstLangauge. GetValueAsync falls back to returning the key itself until that load has finished,
 * or when the key is absent.
 */
using System;
using System.Net.Security;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO.Compression;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;

namespace PacketParser.Assistance.MultiLingual;

public abstract class BaseCalendar
{
    
    
    public abstract string GetDayNameOfWeek(DateTime dateM);

   /// <summary>
   /// Cuts parts by fixed character positions, so the input must have the shape yyyy?MM?dd: year
   /// from indexes 0–3, month from 5–6, day from 8–9, whatever the separators are. A string shorter
   /// than ten characters throws inside Substring, which is logged and answered with "0".
   /// </summary>
   internal string GetPartday_(string date, EnPartDate type)
        {
        try
            {
            #region Year

            string year = date.Substring(0, 4);

            #endregion

            #region Mounth

            string mounth = date.Substring(5, 2);

            #endregion

            #region Day

            string day = date.Substring(8, 2);

            #endregion

            string ret;
            switch (type)
                {
                case EnPartDate.Year:
                    ret = year;
                    break;

                case EnPartDate.Mounth:
                    ret = mounth;
                    break;

                case EnPartDate.Day:
                    ret = day;
                    break;

                // Any EnPartDate value other than the three handled ones yields "0", the same
                // value returned on failure.
                default:
                    ret = "0";
                    break;

                }
            return ret;
            }
        catch (Exception exc)
            {
            WebErrorLog.ErrorLogInstance.StartLog(exc);

            return "0";
            }


        }

    /// <summary>
    /// Reads the third token after splitting on a wide set of separator characters, so dashes, dots
    /// and spaces work as well as slashes. An empty string, or fewer than three tokens, gives 0.
    /// </summary>
    internal  int GetDayOfDate_(string dateSh)
        {
        // Records the last step reached so that the error log shows whether the split or the int
        // parse failed.
        int line = 0;
        try
            {
            if (dateSh == "")
                return 0;
            line = 1;
            var splitStr = Text.SplitString(dateSh, " /\\\r\n\t)(-_=+%$#@*|><,`~'\".?؟،;:");
            line = 2;
            return splitStr.Count > 2 ? Utilities.ParseToInt(splitStr[2]) : 0;
            }
        catch (Exception exc)
            {
            WebErrorLog.ErrorLogInstance.StartLog(exc, $"The Error Line IS: {line} ");
            return 0;
            }
        }

    /// <summary>
    /// Drops the sign first, so -135 and 135 both give h=2, m=15 and the result "02:15". Hours do
    /// not wrap at 24: 1500 minutes gives "25:00". Math.Abs(int.MinValue) throws OverflowException,
    /// which is caught and returns "00:00".
    /// </summary>
    internal string  Minutes2TimeFormat_(int min)
        {
        try
            {
            min = Math.Abs(min);
            int h = min / 60;
            int m = min % 60;
            string ret = h.ToString();
            if (h < 10)
                ret = "0" + h.ToString();
            ret += ":";
            if (m > 9)
                ret += m.ToString();
            else
                ret = ret + "0" + m.ToString();
            return ret;
            }
        catch (Exception exc)
            {
            WebErrorLog.ErrorLogInstance.StartLog(exc);

            return "00:00";
            }
        }
    /// <summary>
    /// Splits on '/' only and needs at least three parts; otherwise, or when the first part is not
    /// an integer, the result is 0.
    /// </summary>
    internal  int GetYearOfDate_(string dateSh)
        {
        try
            {
            string ret = "";
            if (string.IsNullOrEmpty(dateSh))
                return 0;
            if (dateSh.Split('/').Length <= 2)
                return 0;
            ret = dateSh.Split('/')[0];
            // A two-character "00" year is mapped to 1400 before parsing; any other short year is
            // parsed as written.
            if (ret == "00")
                ret = "1400";
            return int.Parse(ret);
            }
        catch (Exception exc)
            {
            WebErrorLog.ErrorLogInstance.StartLog(exc);

            return 0;
            }
        }
    /// <summary>
    /// Same slash rule as GetYearOfDate_: the second of at least three '/'-separated parts, or 0.
    /// </summary>
    internal int GetMonthOfDate_(string date)
        {
        try
            {
            if (string.IsNullOrEmpty(date))
                return 0;
            if (date.Split('/').Length <= 2)
                return 0;
            return int.Parse(date.Split('/')[1]);
            }
        catch (Exception exc)
            {
            WebErrorLog.ErrorLogInstance.StartLog(exc);

            return 0;
            }
        }
    public  string ToLongTimeString_(DateTime dateM)
        {
        try
            {
            return dateM.ToLongTimeString();
            }
        catch (Exception exc)
            {
            WebErrorLog.ErrorLogInstance.StartLog(exc);

            return "00:00";
            }

        }

    /// <summary>
    /// Rounds to the nearest minute only when the seconds exceed 30, so exactly 30 seconds rounds
    /// down. At 10:59:45, m becomes 60, resets to 0 and h becomes 11, giving "11:00". The hour is
    /// not wrapped, so 23:59:45 gives "24:00".
    /// </summary>
    public string DateToFormatTime_(DateTime dateM)
        {
        try
            {
            int h = dateM.Hour;
            int m = dateM.Minute;
            if (dateM.Second > 30)
                {
                m = m + 1;
                if (m == 60)
                    {
                    m = 0;
                    h = h + 1;
                    }
                }
            return h.ToString("00") + ":" + m.ToString("00");
            }
        catch (Exception exc)
            {
            WebErrorLog.ErrorLogInstance.StartLog(exc);

            return "";
            }
        }

    public string Content { get; }

    #region ctor

    /// <summary>
    /// Content is assigned before the load starts because GetAllKey reads it. Field initializers,
    /// including the semaphore, run before this body.
    /// </summary>
    public BaseCalendar(string content)
        {
        Content = content;
        // The load is not awaited, so LstLangauge can still be null when construction returns, and
        // failures are only logged.
        Task.Run(GetAllKey);

        }
    #endregion

    #region properties
    /// <summary>
    /// Serializes GetAll calls so only one parse of the content runs at a time.
    /// </summary>
    private SemaphoreSlim _fileReadSemaphore = new SemaphoreSlim(1, 1);
    /// <summary>
    /// Null until a load succeeds; later it can be replaced as a whole by a subclass reload.
    /// </summary>
    public  ConcurrentDictionary<string, string> LstLangauge { get; set; }
    
    #endregion

    #region method

    /// <summary>
    /// Wraps LoadFromContent in the semaphore. An exception is logged and added to the result, and
    /// the semaphore is released in finally whether or not parsing succeeded.
    /// </summary>
    public async Task<ReturnedSaveFuncInfoWithValue<ConcurrentDictionary<string,string>>> GetAll(string content)
        {
        ReturnedSaveFuncInfoWithValue<ConcurrentDictionary<string,string>> ret = new ReturnedSaveFuncInfoWithValue<ConcurrentDictionary<string,string>>();
        
        try
            {
            await _fileReadSemaphore.WaitAsync();
            ret.AddReturnedValue(await LoadFromContent(content));
            }
        catch (Exception exc)
            {
            WebErrorLog.ErrorLogInstance.StartLog(exc);

            ret.AddReturnedValue(exc);
            }
        finally
            {
            _fileReadSemaphore.Release();
            }
        return ret;
        }
    /// <summary>
    /// Loads once: it does nothing if the dictionary already exists, and leaves it null when the
    /// result reports an error.
    /// </summary>
    private async Task GetAllKey()
        {
        try
            {
            if (LstLangauge != null)
                return;

            var ret = await GetAll(Content);
            if (ret.HasError)
                return;
            LstLangauge = ret.value;
            return;
            }
        catch (Exception exc)
            {
            WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
        }



    /// <summary>
    /// Takes no lock and awaits nothing. It returns "" for an empty key, and the key itself while
    /// the dictionary is unloaded or lacks the key.
    /// </summary>
    public async Task<string> GetValueAsync(string key)
        {
        if (string.IsNullOrEmpty(key))
            {
            return "";
            }
        if(LstLangauge == null) 
            {
            return key;
            }
        try
            {
            if(LstLangauge.TryGetValue(key, out string value))
                return value;
            else
                return key;
            }
        catch (Exception exc)
            {
            WebErrorLog.ErrorLogInstance.StartLog(exc);
            return key;
            }

        }

    #endregion

    #region internal

    /// <summary>
    /// Builds a fresh dictionary from the text one line at a time, splitting on '\n' and stripping
    /// '\r' so both LF and CRLF text work. Blank lines and lines whose parsed KeyLang is empty are
    /// skipped. If an exception occurs, the entries added before it stay in the returned value.
    /// </summary>
    async Task<ReturnedSaveFuncInfoWithValue<ConcurrentDictionary<string,string>>> LoadFromContent(string Content)
        {
        ReturnedSaveFuncInfoWithValue<ConcurrentDictionary<string, string>> ret =
            new ReturnedSaveFuncInfoWithValue<ConcurrentDictionary<string,string>>(){value = new ConcurrentDictionary<string,string>()};
        try
            {
            
                var allLines = Content.Split('\n');
                foreach (var line in allLines)
                    {
                    string trimmed = line.Trim('\r');
                    if (!string.IsNullOrEmpty(trimmed))
                        {
                        Language ln = new Language(trimmed);
                        if (!string.IsNullOrEmpty(ln.KeyLang))
                            {
                            // TryAdd keeps the first occurrence of a duplicate key and ignores
                            // later ones.
                            ret.value.TryAdd(ln.KeyLang, ln.ValueLang);
                            }
                        }
                    }
            }
        catch (Exception exc)
            {
            WebErrorLog.ErrorLogInstance.StartLog(exc);
            ret.AddReturnedValue(exc);
            }

        return ret;
        }

    #endregion
}
