/*
 * Converts objects to and from JSON with Newtonsoft.Json: indented text, compact UTF-8 bytes, or
 * typed values read from a string or UTF-8 bytes. The byte overload of FromJson decodes and hands
 * off to the string overload, so both share its empty-input and error handling.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace PacketParserHozor
{
    public static class Json
    {

        public static string ToStringJson<T>(T item)
        {

            // A null item gives an empty string, not the JSON literal null.
            if (item == null)
            {
                return "";
            }

            return JsonConvert.SerializeObject
            (
                item,
                Formatting.Indented
            );
        }

        public static byte[] ToBytesJson(object item)
        {

            if (item == null)
            {
                // Unlike ToStringJson, a null item throws here.
                throw new ArgumentNullException(nameof(item));
            }

            return System.Text.Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(item));

        }

        public static T FromJson<T>(string data)
        {

            try
            {
                // Blank or whitespace-only text returns default(T), which is null for reference
                // types and zero for numbers.
                if (String.IsNullOrEmpty(data) || data.Trim() == "")
                {
                    return default(T);
                }

                return JsonConvert.DeserializeObject<T>(data);

            }
            catch (Exception er)
            {
                // Parse errors are only printed; callers get default(T), the same result as blank
                // input.
                Console.WriteLine(er);
                return default(T);
            }

        }

        public static T FromJson<T>(byte[] bytes)
        {

            
            // Null bytes give default(T); an empty array decodes to an empty string and gives
            // default(T) too.
            if (bytes!=null)
            {
                return FromJson<T>(System.Text.Encoding.UTF8.GetString(bytes, 0, bytes.Length));
            }

            return default(T);


        }

    }
}
