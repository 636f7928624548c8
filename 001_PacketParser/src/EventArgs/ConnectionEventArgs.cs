/*
 * Generic payload carrying a list of T decoded from a packet's contents, together with the
 * connection it arrived on, the packet's part numbers and its partition. The packet constructor
 * fills all of these at once, while the empty constructor leaves them unset.
 */
using Newtonsoft.Json;
using PacketParser.Entities;
using System.Collections.Generic;

namespace PacketParser.EventArgs
{
    public class ConnectionEventArgs<T> : BaseEventArgs
    {
        /// <summary>
        /// Ignored by JSON, so the decoded list never appears in ToString output.
        /// </summary>
        [JsonIgnore]
        public List<T> ConnectionData { get; set; }
        public int PartitionId { get; set; }

        public ConnectionEventArgs()
        {
        }

        public bool IsTcpEvent { get; set; }
        public ConnectionEventArgs(Packet pack, string ConnectionUniqueId, ConnectionData connection)
        {
            // The this prefix is needed because the parameter has the same name as the inherited
            // property.
            this.ConnectionUniqueId = ConnectionUniqueId;
            Connection = connection;
            Part = pack.Part;
            TotalParts = pack.TotalParts;
            PacketReferenceId = pack.PacketReferenceId;
            ConnectionData = Json.FromJson<List<T>>(pack.PacketContents, true);
            PartitionId = pack.PartitionId;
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
                    // Failures are logged and an empty string is returned, the same as in the base
                    // ToString.
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                    return "";
                }
            }
        }
    }

}
