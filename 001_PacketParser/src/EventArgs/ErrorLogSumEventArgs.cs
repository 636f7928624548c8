/*
 * Query payload holding an Id, a State, Min and Max dates, an optional Modified date, a list of
 * sources, a HashList and a Top value, all of which are sent in JSON. ToString logs and then
 * rethrows any serialization error.
 */
using PacketParser.Entities;
using System;
using System.Collections.Generic;

namespace PacketParser.EventArgs
{
    public class ErrorLogSumEventArgs: BaseEventArgs
    {
        public int Id { get; set; }
        public short State { get; set; }
        public DateTime Min { get; set; }
        public DateTime Max { get; set; }
        /// <summary>
        /// Nullable, so unlike Min and Max it can be left unset.
        /// </summary>
        public DateTime? Modified { get; set; }
        public List<ENSource> Sources { get; set; }
        public string HashList { get; set; }
        public short Top { get; set; }

        public ErrorLogSumEventArgs()
        {

        }

        public override string ToString()
        {
            using (var monitor = new JaegerMonitor())
            {
                try
                {
                    return Json.ToStringJson(this);
                }
                catch (System.Exception ex)
                {
                   // The error is logged first and then rethrown to the caller, not swallowed.
                   WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                    throw;
                }
            }
        }
    }
}
