/*
 * Request args carrying a query as JSON text, rebuilt from an incoming packet by FromString.
 */
namespace PacketParser.EventArgs
{
    public class ExecuteQueryRequestEventArgs : BaseEventArgs
    {
        public string JsonRequest { get; set; }//request object in json

        /// <summary>
        /// The text form comes from the ToStringJson extension instead of the default type name.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringJson();
        }
        /// <summary>
        /// Froms the string.
        /// </summary>
        /// <param name="pack">The pack.</param>
        /// <param name="data">The data.</param>
        /// <returns>ExecuteQueryRequestEventArgs.</returns>
        public static ExecuteQueryRequestEventArgs FromString(Packet pack, string data)
        {
            // Deserializes data first, so any Part, TotalParts or PacketReferenceId it carries is
            // then replaced by the packet's own values. If FromJson returned null, the next line
            // would throw.
            ExecuteQueryRequestEventArgs result = data.FromJson<ExecuteQueryRequestEventArgs>();
            result.Part = pack.Part;
            result.TotalParts = pack.TotalParts;
            result.PacketReferenceId = pack.PacketReferenceId;
            return result;

        }

    }
}
