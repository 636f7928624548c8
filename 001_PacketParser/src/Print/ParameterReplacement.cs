/*
 * Fills named placeholders in a template string with values. The Text variants uppercase the
 * template and find a "<NAME,width,align[,modifier]/>" tag. They format the value by its modifier,
 * fit it to the width by removing spaces and commas, shortening labels, cutting and padding with
 * spaces, and replace the tag. The Image variants turn escaped line breaks into "<br/>" and
 * replace a bare "<NAME/>" tag with the value unchanged. The decimal overloads format the number
 * first and delegate to the matching string overload. On error, each public method logs and
 * returns the template as it stood.
 */
using PacketParser.Entities;
using System;
using System.Globalization;

namespace PacketParser.Print
{
    public static class ParameterReplacement
    {
        /// <summary>
        /// Applies cls.PrintModifier to the value. ABS prints a negative number by its magnitude.
        /// DEC and DECSHORT append a long or short credit or debit label, depending on the sign.
        /// With a comma-grouping culture, DEC turns "-1500" into "1,500 بدهکار", while "1500" keeps
        /// its text and gains " بستانکار".
        /// </summary>
        static string AddPrintModifier(string mod, string value, ClsRegex cls)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    if (mod != "")
                    {
                        try
                        {
                            // Text that does not parse leaves dValue at 0, so it takes the same
                            // path as a zero balance.
                            decimal.TryParse(value, out decimal dValue);
                            bool isMines = dValue < 0;
                            dValue = Math.Abs(dValue);
                            if (cls.PrintModifier == "ABS")
                            {
                                if (isMines)
                                {
                                    value = dValue.ToString("N0");
                                }
                            }
                            else if (cls.PrintModifier == "DECSHORT")
                            {
                                // Positive numbers keep their original text, while negative ones
                                // are rewritten with N0 grouping and no sign.
                                if (!isMines && dValue != 0)
                                {
                                    value += " بس";
                                }
                                else if (isMines)
                                {
                                    value = dValue.ToString("N0");
                                    value += " بد";
                                }
                                else
                                {
                                    value = "بی حساب";
                                }
                            }
                            else if (cls.PrintModifier == "DEC")
                            {
                                if (!isMines && dValue != 0)
                                {
                                    value += " بستانکار";
                                }
                                else if (isMines)
                                {
                                    value = dValue.ToString("N0");
                                    value += " بدهکار";
                                }
                                else
                                {
                                    value = "بی حساب";
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            WebErrorLog.ErrorLogInstance.StartLog(ex);
                        }
                    }
                    return value;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }
        public static string SetParameter_StringText(string parameterName, string parameterValue, string data)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    // An empty or null template returns "" without searching.
                    if (string.IsNullOrEmpty(data))
                    {
                        return "";
                    }
                    // The whole template is uppercased, so the output is uppercase apart from the
                    // inserted value.
                    data = data.ToUpper();
                    if (string.IsNullOrEmpty(parameterValue))
                    {
                        parameterValue = "";
                    }
                    // The tag is the name, a digit width, one of R, C or L, optional commas,
                    // optional letters captured as printMod, optional spaces and "/>".
                    ClsRegex cls = new ClsRegex(data, "<" + parameterName.ToUpper() + @",[0-9]+,[RCL][,]*(?<printMod>[a-zA-Z]*)[\s]*/>");
                    if (cls.SuccessfullMatch.Trim() != "")
                    {
                        string ReplacementString = parameterValue;
                        ReplacementString = AddPrintModifier(cls.PrintModifier, ReplacementString, cls);
                        // Each occurrence of Text.DecimalPoint in the formatted value becomes a
                        // comma.
                        ReplacementString = ReplacementString.Replace(Text.DecimalPoint, ",");
                        // Too-long values are shortened step by step, each step only if still too
                        // long. For width 8 and DEC, "1,250,000 بستانکار" loses its space and then
                        // its commas ("1250000بستانکار", 15). It is then abbreviated to
                        // "1250000بس" (9), loses its last two characters ("1250000", 7), and is
                        // padded with one space to 8.
                        if (cls.Len > 0 && ReplacementString.Length > cls.Len)
                        {
                            ReplacementString = ReplacementString.Replace(" ", "");
                            if (ReplacementString.Length > cls.Len)
                            {
                                ReplacementString = ReplacementString.Replace(",", "");
                            }
                            if (ReplacementString.Length > cls.Len)
                            {
                                if (cls.PrintModifier == "DEC")
                                {
                                    ReplacementString = ReplacementString.Replace("بدهکار", "بد");
                                    ReplacementString = ReplacementString.Replace("بستانکار", "بس");
                                }
                            }
                            if (ReplacementString.Length > cls.Len)
                            {
                                if (cls.PrintModifier == "DEC" || cls.PrintModifier == "DECSHORT")
                                {
                                    // For DEC and DECSHORT, this drops the last two characters,
                                    // which after the step above can be the short label.
                                    ReplacementString = ReplacementString.Substring(0, ReplacementString.Length - 2);
                                }
                            }
                            if (ReplacementString.Length > cls.Len)
                            {
                                ReplacementString = ReplacementString.Substring(0, cls.Len);
                            }
                            if (ReplacementString.Length < cls.Len)
                            {
                                int emptyCharCount = cls.Len - ReplacementString.Length;
                                for (int i = 0; i < emptyCharCount; i++)
                                {
                                    ReplacementString += " ";
                                }
                            }
                        }
                        else
                        {
                            // Reached when the value fits or the width is 0. Pads with spaces up
                            // to the width, and a width of 0 adds nothing.
                            int rsLen = ReplacementString.Length;
                            // This name comparison is case-sensitive against the name as passed.
                            // When the value contains "لا", one extra space is added.
                            if (parameterName == "PRDName" && parameterValue.Contains("لا"))
                            {
                                rsLen = rsLen - 1;
                            }
                            for (int i = 0; i < (cls.Len - rsLen); i++)
                            {
                                ReplacementString += " ";
                            }
                        }
                        // string.Replace substitutes every occurrence of the exact matched tag
                        // text, not only the first.
                        data = data.Replace(cls.SuccessfullMatch, ReplacementString);
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "parameterName:" + parameterName + "//parameterValue:" + parameterValue + "//data:" + data);
                }
                return data;
            }
        }
        /// <summary>
        /// N0 rounds to a whole number with the current culture's grouping. The configured Text
        /// separator is then turned into "," and the decimal point into "/", and each replacement
        /// is skipped when its setting is "".
        /// </summary>
        public static string SetParameter_DecimalText(string parameterName, decimal parameterValue, string data)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    var decimalSeprator = Text.decimalSeprator;
                    var decimalPoint = Text.DecimalPoint;
                    string res = parameterValue.ToString("N0");
                    if (decimalSeprator != "")
                    {
                        res = res.Replace(decimalSeprator, ",");
                    }

                    if (decimalPoint != "")
                    {
                        res = res.Replace(decimalPoint, "/");
                    }
                    data = SetParameter_StringText(parameterName, res, data);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "SetParameter_Decimal" +
                          "/ParameterName:" + parameterName +
                          "/ParameterValue:" + parameterValue.ToString() +
                          "/Template:" + data);
                }
                return data;
            }
        }
        /// <summary>
        /// Formats the number as a whole number with fa-IR grouping. With addPrintModifier, the
        /// magnitude gets a short credit label when positive or a debit label when negative, and
        /// zero gets no label.
        /// </summary>
        public static string SetParameter_DecimalImage(string parameterName, decimal parameterValue, string data, bool addPrintModifier = false)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    string res;
                    if (addPrintModifier)
                    {
                        res = Math.Abs(parameterValue).ToString("N0", CultureInfo.CreateSpecificCulture("fa-IR").NumberFormat);
                        if (parameterValue > 0)
                        {
                            res += " بس";
                        }
                        else if (parameterValue < 0)
                        {
                            res += " بد";
                        }
                    }
                    else
                    {
                        res = parameterValue.ToString("N0", CultureInfo.CreateSpecificCulture("fa-IR").NumberFormat);
                    }
                    data = SetParameter_StringImage(parameterName, res, data);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "SetParameter_Decimal2" +
                          "/ParameterName:" + parameterName +
                          "/ParameterValue:" + parameterValue.ToString() +
                          "/Template:" + data);
                }
                return data;
            }
        }
        /// <summary>
        /// No width, alignment or uppercasing applies. The name is matched case-insensitively and
        /// the value is inserted as given.
        /// </summary>
        public static string SetParameter_StringImage(string parameterName, string parameterValue, string data)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    // These are literal backslash sequences in the template. The combined pair is
                    // replaced first so that it yields one "<br/>" rather than two.
                    data = data.Replace("\\r\\n", "<br/>");
                    data = data.Replace("\\n", "<br/>");
                    data = data.Replace("\\r", "<br/>");
                    if (string.IsNullOrEmpty(parameterValue))
                    {
                        parameterValue = "";
                    }
                    ClsRegex cls = new ClsRegex(data, "<" + parameterName + @"[\s]*/>");
                    if (cls.SuccessfullMatch.Trim() != "")
                    {
                        string ReplacementString = parameterValue;
                        data = data.Replace(cls.SuccessfullMatch, ReplacementString);
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return data;
            }
        }
    }
}
