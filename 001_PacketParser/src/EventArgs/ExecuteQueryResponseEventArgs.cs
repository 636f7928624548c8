/*
 * Response args for an executed query, holding a referenced packet id and the result as JSON text.
 */
namespace PacketParser.EventArgs
{
    public class ExecuteQueryResponseEventArgs : BaseEventArgs
    {

        /// <summary>
        /// Gets or sets the packet referenced id.
        /// </summary>
        /// <value>The packet referenced id.</value>
        public string PacketRefrencedId { get; set; }

        public string JsonResult { get; set; }

        /// <summary>
        /// Deserializes data, then overwrites Part, TotalParts and PacketReferenceId with the
        /// packet's values, so the packet header wins over anything in the JSON. If FromJson
        /// returned null, the first assignment would throw.
        /// </summary>
        public static ExecuteQueryResponseEventArgs FromString(Packet pack, string data)
        {
            ExecuteQueryResponseEventArgs result = data.FromJson<ExecuteQueryResponseEventArgs>();
            result.Part = pack.Part;
            result.TotalParts = pack.TotalParts;
            // This sets the inherited PacketReferenceId, not the PacketRefrencedId declared above.
            result.PacketReferenceId = pack.PacketReferenceId;
            return result;
        }
    }
}
