/*
 * Extension helpers around Newtonsoft.Json that turn objects into JSON strings or UTF-8 bytes and
 * back. The serializers use DefaultOptions unless a caller passes settings, and indentedOptions
 * reuses its contract resolver. The overloads differ in how they treat null input and failures.
 * Some log through WebErrorLog and rethrow, while others log and return an empty or default value.
 * The FromJson chain funnels into one core overload, which suppresses errors when
 * sendErrorIfException is false. ThreadAbortException passes through every method unlogged.
 */
using Newtonsoft.Json;
using PacketParser.Entities;
using PacketParser.Performance.Monitor;
using System;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace PacketParser
{
    public static class Json
    {
        public static JsonSerializerSettings DefaultOptions { get; private set; } = new JsonSerializerSettings
        {
            DefaultValueHandling = DefaultValueHandling.Include
        };

        /// <summary>
        /// Static initialisers run in declaration order, so DefaultOptions already exists when its
        /// ContractResolver is read here. Placing this field above it would throw during type
        /// initialisation.
        /// </summary>
        static JsonSerializerSettings indentedOptions = new JsonSerializerSettings
        {
            DefaultValueHandling = DefaultValueHandling.Include,
            Formatting = Newtonsoft.Json.Formatting.Indented,
            ContractResolver = DefaultOptions.ContractResolver
        };

        /// <summary>
        /// Builds a serializer from the chosen settings, with MaxDepth set to 10 and reference
        /// loops skipped instead of raising an error. The output is written into an
        /// invariant-culture StringWriter. Null input gives an empty string, and any other failure
        /// is logged with the item's type and rethrown.
        /// </summary>
        public static string ToStringJson(this object item, bool indented = false)
        {
            try
            {
                if (item is null)
                {
                    return "";
                }

                var options = indented ? indentedOptions : DefaultOptions;

                var serializer = JsonSerializer.CreateDefault(options);
                serializer.MaxDepth = 10;
                serializer.ReferenceLoopHandling = ReferenceLoopHandling.Ignore;

                var sw = new StringWriter(new StringBuilder(256), CultureInfo.InvariantCulture);
                using (var writer = new JsonTextWriter(sw))
                {
                    // Copies the serializer's formatting onto the writer so that the indented
                    // settings produce indented text.
                    writer.Formatting = serializer.Formatting;
                    serializer.Serialize(writer, item);
                }
                return sw.ToString();
            }
            catch (System.Threading.ThreadAbortException) { throw; }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex)
            {
                _ = WebErrorLog.ErrorLogInstance.StartLog(ex, "ItemType:" + item?.GetType().ToString());
                throw;
            }

        }
        /// <summary>
        /// Unlike the overload above, a failure here is logged and swallowed, and the method
        /// returns an empty string. Null settings fall back to DefaultOptions.
        /// </summary>
        public static string ToStringJson(this object item, JsonSerializerSettings option)
        {
            try
            {
                if (item is null)
                {
                    return "";
                }

                option ??= DefaultOptions;
                
                return JsonConvert.SerializeObject(item, option);
            }
            catch (System.Threading.ThreadAbortException) { throw; }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex)
            {
                _ = WebErrorLog.ErrorLogInstance.StartLog(ex, "ItemType:" + item.GetType().ToString());
            }
            return "";
        }

        /// <summary>
        /// Serializes with DefaultOptions and encodes the text as UTF-8. It returns null both for
        /// null input and after a logged failure, so a null result alone does not tell the caller
        /// which of the two happened.
        /// </summary>
        public static byte[] ToBytesJson(this object item)
        {
            try
            {
                if (item is null)
                {
                    return null;
                }

                var str = JsonConvert.SerializeObject(item, DefaultOptions);
                var data = Encoding.UTF8.GetBytes(str);
                return data;
            }
            catch (System.Threading.ThreadAbortException) { throw; }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex)
            {
                _ = WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                return null;
            }
        }

        /// <summary>
        /// Shortest form, which logs and rethrows on failure. The caller-info attributes capture
        /// the calling member, file and line, and these are forwarded so the log names the original
        /// call site.
        /// </summary>
        public static T FromJson<T>(this string data,
            [CallerMemberName] string memberName = "",
            [CallerFilePath] string sourceFilePath = "",
            [CallerLineNumber] int sourceLineNumber = 0
            )
        {
            return FromJson<T>(data, true, memberName, sourceFilePath, sourceLineNumber);
        }
        
        public static T FromJson<T>(this string data, bool sendErrorIfException,
            [CallerMemberName] string memberName = "",
            [CallerFilePath] string sourceFilePath = "",
            [CallerLineNumber] int sourceLineNumber = 0
            )
        {
            // default(JsonSerializerSettings) is null, which the core overload replaces with
            // DefaultOptions.
            return FromJson<T>(data, sendErrorIfException, default(JsonSerializerSettings), memberName, sourceFilePath, sourceLineNumber);
        }

        /// <summary>
        /// Core deserializer. Blank input, or text that starts with an HTML doctype, returns
        /// default without logging. Valid JSON that yields null, such as the literal null, raises a
        /// NullReferenceException so that it goes through the same catch. There it is logged and
        /// rethrown when sendErrorIfException is true, and otherwise default is returned.
        /// </summary>
        public static T FromJson<T>(this string data, bool sendErrorIfException, JsonSerializerSettings options,
            [CallerMemberName] string memberName = "",
            [CallerFilePath] string sourceFilePath = "",
            [CallerLineNumber] int sourceLineNumber = 0

            )
        {
            try
            {
                if (string.IsNullOrEmpty(data) || data.Trim() == "" || data.StartsWith("<!DOCTYPE html>"))
                {
                    return default;
                }
                options ??= DefaultOptions;

                var value = JsonConvert.DeserializeObject<T>(data, options);
                if(value == null)
                    throw new NullReferenceException();
                
                return value;
            }
            catch (System.Threading.ThreadAbortException) { throw; }
            catch (Exception ex)
            {
                if (sendErrorIfException)
                {
                    _ = WebErrorLog.ErrorLogInstance.StartLog(ex, "from string\r\n"
                       + "memberName:" + memberName + "\r\n"
                       + "sourceFilePath:" + sourceFilePath + "\r\n"
                       + string.Format("sourceLineNumber:{0}\r\n", sourceLineNumber)
                       + "//data:" + data);
                    throw;
                }

                return default;
            }
        }


        /// <summary>
        /// Non-extension variant that takes the settings before the flag. It has no HTML check and
        /// no exception for a null result, so the literal null returns default silently.
        /// </summary>
        public static T FromJson<T>(string data, JsonSerializerSettings options, bool sendErrorIfException = true,
            [CallerMemberName] string memberName = "",
            [CallerFilePath] string sourceFilePath = "",
            [CallerLineNumber] int sourceLineNumber = 0)
        {
            try
            {
                if (string.IsNullOrEmpty(data) || data.Trim() == "")
                {
                    return default;
                }

                options ??= DefaultOptions;

                return JsonConvert.DeserializeObject<T>(data, options);
            }
            catch (System.Threading.ThreadAbortException) { throw; }
            catch (Exception ex)
            {
                if (sendErrorIfException)
                {
                    _ = WebErrorLog.ErrorLogInstance.StartLog(ex, "string+converter\r\n"
                        + "memberName:" + memberName + "\r\n"
                        + "sourceFilePath:" + sourceFilePath + "\r\n"
                        + string.Format("sourceLineNumber:{0}\r\n", sourceLineNumber)
                        + "//data:" + data);
                    throw;
                }

                return default;
            }
        }

        /// <summary>
        /// Decodes the bytes as UTF-8 and delegates to the string overload, while null bytes return
        /// default. The inner call receives this method's own caller info. A failure there is
        /// logged once inside and again here, with this call site, before it is rethrown.
        /// </summary>
        public static T FromJson<T>(this byte[] bytes, bool sendErrorIfException = true,
            [CallerMemberName] string memberName = "",
            [CallerFilePath] string sourceFilePath = "",
            [CallerLineNumber] int sourceLineNumber = 0

            )
        {
            try
            {
                if (bytes != null)
                {
                    return FromJson<T>(Encoding.UTF8.GetString(bytes, 0, bytes.Length), sendErrorIfException);
                }

                return default;
            }
            catch (System.Threading.ThreadAbortException) { throw; }
            catch (Exception ex)
            {
                if (sendErrorIfException)
                {
                    _ = WebErrorLog.ErrorLogInstance.StartLog(ex, "from bytes\r\n"
                       + "memberName:" + memberName + "\r\n"
                       + "sourceFilePath:" + sourceFilePath + "\r\n"
                       + string.Format("sourceLineNumber:{0}", sourceLineNumber));
                    throw;
                }

                return default;
            }
        }

    }
}
