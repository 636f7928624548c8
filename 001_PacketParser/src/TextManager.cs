/*
 * The text helpers behind the Text extension methods: Persian letter and digit normalisation,
 * digit filters, splitting, fixed-width padding, slug and hashtag forms, and decimal fitting.
 * One shared instance; every method logs unexpected errors and hands back its input (or a safe
 * default) instead of throwing.
 */
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace PacketParser
{
    public class TextManager
    {
        private static readonly Lazy<TextManager> _instance = new Lazy<TextManager>(() => new TextManager());
        public static TextManager Instance => _instance.Value;

        private static readonly Regex _unicodeEscape = new Regex(@"\\u(?<code>[0-9a-fA-F]{4})", RegexOptions.Compiled);
        private static readonly Regex _whiteSpaces = new Regex(@"\s+", RegexOptions.Compiled);

        /// <summary>
        /// Characters a name may not hold: they break SQL literals, markup or file paths.
        /// </summary>
        private const string _invalidNameCharacters = "<>\"'\\;|`~^{}[]";

        private TextManager()
        {
        }

        #region Properties

        /// <summary>
        /// Decimal separator of the current culture (the "." in 12.5).
        /// </summary>
        public string DecimalPoint => CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

        /// <summary>
        /// Thousands separator of the current culture (the "," in 1,250).
        /// </summary>
        public string decimalSeprator => CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;

        #endregion

        #region Characters

        /// <summary>
        /// A digit: Latin, Persian (۰-۹) or Arabic-Indic (٠-٩).
        /// </summary>
        public bool ISNumber(char Ch)
        {
            return (Ch >= '0' && Ch <= '9') || (Ch >= '\u06F0' && Ch <= '\u06F9') || (Ch >= '\u0660' && Ch <= '\u0669');
        }

        /// <summary>
        /// A letter of any script, Latin or Persian.
        /// </summary>
        public bool ISString(char Ch)
        {
            return char.IsLetter(Ch);
        }

        public bool IsStringOrNumber(char ch)
        {
            return ISString(ch) || ISNumber(ch);
        }

        /// <summary>
        /// The Persian written form of one character: Arabic ي/ى/ك become ی/ک and Latin or
        /// Arabic-Indic digits become Persian digits; any other character is returned as is.
        /// </summary>
        public string Negasht(char e)
        {
            switch (e)
            {
                case '\u064A':
                case '\u0649':
                    return "\u06CC";
                case '\u0643':
                    return "\u06A9";
            }
            if (e >= '0' && e <= '9')
                return ((char)('\u06F0' + (e - '0'))).ToString();
            if (e >= '\u0660' && e <= '\u0669')
                return ((char)('\u06F0' + (e - '\u0660'))).ToString();
            return e.ToString();
        }

        /// <summary>
        /// Persian and Arabic-Indic digits as Latin digits; every other character unchanged.
        /// </summary>
        private static char ToLatinDigit(char ch)
        {
            if (ch >= '\u06F0' && ch <= '\u06F9')
                return (char)('0' + (ch - '\u06F0'));
            if (ch >= '\u0660' && ch <= '\u0669')
                return (char)('0' + (ch - '\u0660'));
            return ch;
        }

        #endregion

        #region Normalising

        /// <summary>
        /// Writes Arabic ي, ى and ك as the Persian ی and ک, so the same word typed on an Arabic
        /// or a Persian keyboard compares and indexes the same. Null or empty input is returned
        /// as is.
        /// </summary>
        public string FixString(string input)
        {
            if (string.IsNullOrEmpty(input))
                return input;
            try
            {
                return input
                    .Replace('\u064A', '\u06CC')
                    .Replace('\u0649', '\u06CC')
                    .Replace('\u0643', '\u06A9');
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return input;
            }
        }

        /// <summary>
        /// As <see cref="FixString(string)"/>; for SQL Server a single quote is also doubled so
        /// the text can stand inside a string literal.
        /// </summary>
        public string FixString(string input, bool sqlServer)
        {
            var ret = FixString(input);
            if (sqlServer && !string.IsNullOrEmpty(ret))
                ret = ret.Replace("'", "''");
            return ret;
        }

        /// <summary>
        /// Turns \uXXXX escape sequences left in a text (for example by a JSON or log
        /// round-trip) back into the characters they stand for.
        /// </summary>
        public string UnicodeToCorrectString(string data)
        {
            if (string.IsNullOrEmpty(data))
                return data;
            try
            {
                return _unicodeEscape.Replace(data, m => ((char)Convert.ToInt32(m.Groups["code"].Value, 16)).ToString());
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return data;
            }
        }

        /// <summary>
        /// True when searchString occurs in source under the given comparison, after both are
        /// normalised with <see cref="FixString(string)"/>. An empty search matches everything;
        /// a null source matches nothing else.
        /// </summary>
        public bool StringComparisons(string source, string searchString, StringComparison comparer = StringComparison.OrdinalIgnoreCase)
        {
            try
            {
                if (string.IsNullOrEmpty(searchString))
                    return true;
                if (string.IsNullOrEmpty(source))
                    return false;
                return FixString(source).IndexOf(FixString(searchString), comparer) >= 0;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return false;
            }
        }

        #endregion

        #region Digits

        /// <summary>
        /// Keeps the digits (as Latin digits) and puts Replcment in place of every other
        /// character: RemoveNoNumbers("0912-345", "") gives "0912345".
        /// </summary>
        public string RemoveNoNumbers(string input, string Replcment = "")
        {
            return KeepDigits(input, Replcment, false);
        }

        /// <summary>
        /// As <see cref="RemoveNoNumbers"/>, but a decimal point "." is kept as well.
        /// </summary>
        public string RemoveNoNumbers_Dot(string Input, string Replcment = "")
        {
            return KeepDigits(Input, Replcment, true);
        }

        private string KeepDigits(string input, string replacement, bool keepDot)
        {
            if (string.IsNullOrEmpty(input))
                return "";
            try
            {
                var sb = new StringBuilder(input.Length);
                foreach (var ch in input)
                {
                    if (ISNumber(ch))
                        sb.Append(ToLatinDigit(ch));
                    else if (keepDot && ch == '.')
                        sb.Append(ch);
                    else
                        sb.Append(replacement);
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return input;
            }
        }

        /// <summary>
        /// Puts replacement in place of every digit and keeps the rest.
        /// </summary>
        public string RemoveNumbers(string input, string replacement)
        {
            if (string.IsNullOrEmpty(input))
                return "";
            try
            {
                var sb = new StringBuilder(input.Length);
                foreach (var ch in input)
                {
                    if (ISNumber(ch))
                        sb.Append(replacement);
                    else
                        sb.Append(ch);
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return input;
            }
        }

        /// <summary>
        /// A number as a Telegram hashtag: Latin digits, no blanks, led by "#" ("۱۲۳" gives
        /// "#123").
        /// </summary>
        public string fixNumberAndPutSharp(string input)
        {
            if (string.IsNullOrWhiteSpace(input))
                return "";
            try
            {
                var number = new string(input.Where(ch => !char.IsWhiteSpace(ch)).Select(ToLatinDigit).ToArray());
                return number.StartsWith("#") ? number : "#" + number;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return input;
            }
        }

        /// <summary>
        /// Fits a value into a SQL decimal(numberOfDigits, numberAfterPoint): rounded to
        /// numberAfterPoint places and held within the largest value the column can store.
        /// </summary>
        public decimal FixDecimal(decimal value, short numberOfDigits = 18, short numberAfterPoint = 3)
        {
            try
            {
                if (numberAfterPoint < 0)
                    numberAfterPoint = 0;
                if (numberAfterPoint > 28)
                    numberAfterPoint = 28;
                var ret = Math.Round(value, numberAfterPoint, MidpointRounding.AwayFromZero);

                var integerDigits = numberOfDigits - numberAfterPoint;
                if (integerDigits <= 0 || integerDigits >= 28)
                    return ret;

                decimal max = 1;
                for (var i = 0; i < integerDigits; i++)
                    max *= 10;
                decimal step = 1;
                for (var i = 0; i < numberAfterPoint; i++)
                    step /= 10;
                max -= step;

                if (ret > max)
                    return max;
                if (ret < -max)
                    return -max;
                return ret;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return value;
            }
        }

        #endregion

        #region Splitting and layout

        /// <summary>
        /// Splits input at every character of spliterList and drops the empty pieces. Null
        /// input gives an empty list.
        /// </summary>
        public List<string> SplitString(string input, string spliterList = " /\\\r\n\t)(-_=+%$#@*|><,`~'\".?؟،;:")
        {
            if (string.IsNullOrEmpty(input))
                return new List<string>();
            try
            {
                if (string.IsNullOrEmpty(spliterList))
                    return new List<string> { input };
                return input.Split(spliterList.ToCharArray(), StringSplitOptions.RemoveEmptyEntries).ToList();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return new List<string> { input };
            }
        }

        /// <summary>
        /// Exactly length characters, for fixed-width output: longer text is cut, shorter text is
        /// padded with blanks on the right.
        /// </summary>
        public string FixLength(string input, int length)
        {
            if (length <= 0)
                return "";
            input = input ?? "";
            return input.Length > length ? input.Substring(0, length) : input.PadRight(length);
        }

        /// <summary>
        /// Checks a name the user typed. Returns an empty string when it is acceptable, otherwise
        /// a message that names the field by title.
        /// </summary>
        public string IsCorrectName(string Name, string title)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(Name))
                    return $"{title} وارد نشده است";
                if (!Name.Any(IsStringOrNumber))
                    return $"{title} باید حداقل یک حرف یا عدد داشته باشد";
                var invalid = Name.Where(ch => _invalidNameCharacters.IndexOf(ch) >= 0 || char.IsControl(ch)).Distinct().ToList();
                if (invalid.Any())
                    return $"{title} شامل کاراکتر غیر مجاز است: {string.Join(" ", invalid.Select(ch => char.IsControl(ch) ? "\\u" + ((int)ch).ToString("X4") : ch.ToString()))}";
                return "";
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return ex.Message;
            }
        }

        #endregion

        #region Web

        /// <summary>
        /// A text as a Telegram hashtag body: letters, digits and "_" are kept, each run of
        /// blanks or dashes becomes replaceSpaceWith, and other characters are dropped.
        /// </summary>
        public string FixForTelegram(string input, string replaceSpaceWith = "_")
        {
            if (string.IsNullOrWhiteSpace(input))
                return "";
            try
            {
                replaceSpaceWith = replaceSpaceWith ?? "";
                var sb = new StringBuilder(input.Length);
                var pendingSpace = false;
                foreach (var ch in FixString(input.Trim()))
                {
                    if (IsStringOrNumber(ch) || ch == '_')
                    {
                        if (pendingSpace && sb.Length > 0)
                            sb.Append(replaceSpaceWith);
                        pendingSpace = false;
                        sb.Append(ch);
                    }
                    else if (char.IsWhiteSpace(ch) || ch == '-' || ch == '\u200C')
                    {
                        pendingSpace = true;
                    }
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return input;
            }
        }

        /// <summary>
        /// A path or address made usable as a URL: backslashes become slashes, and blanks and
        /// non-ASCII characters (Persian file names) are percent-encoded.
        /// </summary>
        public string fixForUrl(string input)
        {
            if (string.IsNullOrWhiteSpace(input))
                return "";
            try
            {
                var url = FixString(input.Trim()).Replace('\\', '/');
                return Uri.EscapeUriString(Uri.UnescapeDataString(url));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return input;
            }
        }

        /// <summary>
        /// A WordPress slug or SKU: lower case, letters and digits of any script, words joined by
        /// "-". With appendIndexToEndOfString, "-index" is added so repeated names stay unique.
        /// </summary>
        public string WordPressFixSlugOrSku(string name, int? appendIndexToEndOfString = null)
        {
            try
            {
                var sb = new StringBuilder();
                var pendingDash = false;
                foreach (var ch in FixString((name ?? "").Trim()).ToLowerInvariant())
                {
                    if (IsStringOrNumber(ch) || ch == '_')
                    {
                        if (pendingDash && sb.Length > 0)
                            sb.Append('-');
                        pendingDash = false;
                        sb.Append(ToLatinDigit(ch));
                    }
                    else
                    {
                        pendingDash = true;
                    }
                }
                if (appendIndexToEndOfString.HasValue)
                {
                    if (sb.Length > 0)
                        sb.Append('-');
                    sb.Append(appendIndexToEndOfString.Value);
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return name;
            }
        }

        /// <summary>
        /// A product or category name as WordPress keeps it: HTML entities such as &amp;amp;
        /// decoded, Persian letters normalised, blanks collapsed and trimmed.
        /// </summary>
        public string WordPressFixName(string name)
        {
            if (string.IsNullOrEmpty(name))
                return name;
            try
            {
                var ret = WebUtility.HtmlDecode(name);
                ret = FixString(ret);
                return _whiteSpaces.Replace(ret, " ").Trim();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return name;
            }
        }

        #endregion
    }
}
