/*
 * Gathers string, char and decimal helpers, most as extension methods that forward straight to the
 * shared TextManager.Instance, so their behavior depends on that single object. A few helpers are
 * worked out here: EAN-13 check-digit validation, length trimming, SQL Server connection string
 * completion, class name extraction from a file path, and PrepareForIndexing. PrepareForIndexing
 * chains several forwarded helpers into a token list.
 */
using PacketParser.Entities;

namespace PacketParser;

public static class Text
{
    #region public functions
    public static string fixNumberAndPutSharp(this string input)
    {
        return TextManager.Instance.fixNumberAndPutSharp(input);
    }
    public static string FixForTelegram(this string input, string replaceSpaceWith = "_")
    {
        return TextManager.Instance.FixForTelegram(input, replaceSpaceWith);
    }
    public static string fixForUrl(this string input)
    {
        return TextManager.Instance.fixForUrl(input);
    }

    public static string RemoveNoNumbers(this string input, string Replcment = "")
    {
        return TextManager.Instance.RemoveNoNumbers(input,Replcment);
    }
    public static bool IsValidEAN13Barcode(this string input)
    {
        // A null input gives a null Length, which is not 13, so null returns false instead of
        // throwing.
        if (input?.Length != 13)
            return false;
        // The thirteenth character is the check digit and is compared as text with the checksum
        // computed from the input.
        return input[12].ToString() == Utilities.Checksum_EAN13Barcode(input).ToString();
    }
    public static string RemoveNumbers(this string input,string replacement)
    {
        return TextManager.Instance.RemoveNumbers(input,replacement);
    }
    public static string LimitLength(this string source, int maxLength)
    {
        try
        {
            // A null source throws here, and so does a negative maxLength at Substring; in both
            // cases the catch logs and returns source unchanged.
            if (source.Length <= maxLength)
            {
                return source;
            }
            return source.Substring(0, maxLength);

        }
        catch (Exception ex)
        {
            WebErrorLog.Instance.StartLog(ex);
            return source;
        }

    }

    public static string FixSqlServerConnectionString(this string connectionStrung)
    {
        try
        {
            // Null input comes back as an empty string, never null.
            if (string.IsNullOrEmpty(connectionStrung))
                return "";
            // The first test needs the full key=true pair, while the next one needs only the key
            // name, so any existing TrustServerCertificate value is kept; "Server=x" becomes
            // "Server=x ;MultipleActiveResultSets=true ;TrustServerCertificate=True".
            if (!connectionStrung.ToLower().Contains("MultipleActiveResultSets=true".ToLower()))
                connectionStrung += " ;MultipleActiveResultSets=true";
            if (!connectionStrung.ToLower().Contains("TrustServerCertificate".ToLower()))
                connectionStrung += " ;TrustServerCertificate=True";
        }
        catch (Exception ex)
        {
            Serilog.Log.Error(ex, "");
        }
        return connectionStrung;
    }

    /// <summary>
    /// The default separators cover whitespace, slashes, brackets and many punctuation marks; pass
    /// a different list to change where words break.
    /// </summary>
    public static List<string> SplitString(this string input,string spliterList = " /\\\r\n\t)(-_=+%$#@*|><,`~'\".?؟،;:")
    {
        return TextManager.Instance.SplitString(input, spliterList);
    }
    public static string IsCorrectName(this string Name, string title)
    {
        return TextManager.Instance.IsCorrectName(Name, title);
    }
    public static string FixString(this string input)
    {
        return TextManager.Instance.FixString(input);
    }
    public static string DecimalPoint => TextManager.Instance.DecimalPoint;
    public static string decimalSeprator => TextManager.Instance.decimalSeprator;
    public static string FixLength(this string input, int length)
    {
        return TextManager.Instance.FixLength(input, length);
    }
    /// <summary>
    /// Not an extension method, unlike the one-argument FixString above; the sqlServer flag is
    /// passed through unchanged.
    /// </summary>
    public static string FixString(string input, bool sqlServer)
    {
        return TextManager.Instance.FixString(input, sqlServer);
    }
    public static bool ISString(char Ch)
    {
        return TextManager.Instance.ISString(Ch);
    }
    public static bool ISNumber(char Ch)
    {
        return TextManager.Instance.ISNumber(Ch);
    }
    public static bool IsStringOrNumber(char ch)
    {
        return TextManager.Instance.IsStringOrNumber(ch);
    }
    public static string RemoveNoNumbers_Dot(string Input, string Replcment = "")
    {
        return TextManager.Instance.RemoveNoNumbers_Dot(Input, Replcment);
    }
    public static string Negasht(this char e)
    {
        return TextManager.Instance.Negasht(e);
    }

    /// <summary>
    /// Defaults to an ordinal, case-insensitive comparison.
    /// </summary>
    public static bool StringComparisons(this string source, string searchString, StringComparison comparer = StringComparison.OrdinalIgnoreCase)
    {
        return TextManager.Instance.StringComparisons(source, searchString, comparer);
    }

    public static string WordPressFixName(this string name)
    {
        return TextManager.Instance.WordPressFixName(name);
    }
    public static string WordPressFixSlugOrSku(this string name, int? appendIndexToEndOfString = null)
    {
        return TextManager.Instance.WordPressFixSlugOrSku(name,appendIndexToEndOfString);
    }

    public static string UnicodeToCorrectString(this string data)
    {
       return  TextManager.Instance.UnicodeToCorrectString(data);
    }
    /// <summary>
    /// The defaults of 18 digits with 3 after the point apply when the caller gives none.
    /// </summary>
    public static decimal FixDecimal(this decimal value, short numberOfDigits = 18, short numberAfterPoint = 3)
    {
        return TextManager.Instance.FixDecimal(value, numberOfDigits, numberAfterPoint);
    }
    public static string GetClassName(this string sourceFilePath)
    {
        try
        {
            if (string.IsNullOrEmpty(sourceFilePath))
            {
                return sourceFilePath;
            }

            // Splitting on both slash kinds handles Windows and Unix paths alike.
            var fileName = sourceFilePath.Split('\\', '/').ToList().LastOrDefault();
            if (!string.IsNullOrEmpty(fileName))
            {
                // Keeps the text before the first dot, so "src/Text.cs" gives "Text" and "a/b.c.d"
                // gives "b".
                return fileName.Split('.').ToList().FirstOrDefault();
            }

            // Reached when the path ends in a separator and the last segment is empty; a message
            // string is returned rather than null.
            return "cannot find file path.sourceFilePath:"+ sourceFilePath;
        }
        catch (Exception ex)
        {
            Serilog.Log.Error(ex, "");
            return ex.Message;
        }
    }
    public static List<string>? PrepareForIndexing(this string word)
    {
        // A null word yields null through the conditional chain; otherwise the steps run in order:
        // lowercase, strip "ـ", FixString, split on the default separators, then drop empty tokens
        // and duplicates.
        return word?.ToLower()?.Replace("ـ", "")?.FixString()?.SplitString()?.Where(p=>!string.IsNullOrEmpty(p)).Distinct().ToList();
    }
    #endregion
    
}
