/*
 * Wraps a save result and a last date, and converts the whole object to and from JSON text.
 * FromString and ToString each run inside a JaegerMonitor scope and log any exception to
 * WebErrorLog.
 */
using PacketParser.Entities;
using System;

namespace PacketParser.BusinessLayer.Models
{
    public class BazsaziResultModel
    {
        /// <summary>
        /// nameof yields the class name as a compile-time string, and a rename through refactoring
        /// updates it too.
        /// </summary>
        public static string KeyName => nameof(BazsaziResultModel);

        public ReturnedSaveFuncInfo Result { get; set; }
        public DateTime LastDate { get; set; }
        public static BazsaziResultModel FromString(string data)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    return Json.FromJson<BazsaziResultModel>(data);
                }
                catch (Exception x)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(x);
                    // The bare throw rethrows with the original stack trace, so callers of
                    // FromString must handle bad input themselves.
                    throw;
                }
            }
        }

        public override string ToString()
        {
            using (new JaegerMonitor())
            {
                try
                {
                    return Json.ToStringJson(this);
                }
                catch (Exception x)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(x);
                    // Unlike FromString, a serialization failure is logged and swallowed here, and
                    // the caller gets an empty string instead of an exception.
                    return "";
                }
            }


        }
    }
}
