/*
 * Payload wrapping a sequence of WebDelivery items; ToString logs and then rethrows any
 * serialization error.
 */
using Newtonsoft.Json;
using PacketParser.Entities;
using System.Collections.Generic;

namespace PacketParser.EventArgs
{
    public class DeliveryEventArgs : BaseEventArgs
    {
        /// <summary>
        /// Ignored by JSON, so ToString output carries only the serializable base members and never
        /// the deliveries.
        /// </summary>
        [JsonIgnore]
        public IEnumerable<WebDelivery> Deliveries { get; set; }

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
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                    throw;
                }
            }
        }
    }
}
