/*
 * Read-event args with a Modified time, rebuilt from an incoming packet by FromString.
 */
namespace PacketParser.EventArgs
{
    using System;

    public class GeneralReadEventArgs : BaseEventArgs
    {
        /// <summary>
        /// Gets or sets the modified.
        /// </summary>
        /// <value>The modified.</value>
        public DateTime Modified { get; set; }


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
        /// <returns>GeneralReadEventArgs.</returns>
        public static GeneralReadEventArgs FromString(Packet pack, string data)
        {
            // Part, TotalParts and PacketReferenceId are copied from the packet after
            // deserialization, so a multi-part message keeps the header's numbering whatever the
            // JSON holds. If FromJson returned null, the next line would throw.
            GeneralReadEventArgs result = data.FromJson<GeneralReadEventArgs>();
            result.Part = pack.Part;
            result.TotalParts = pack.TotalParts;
            result.PacketReferenceId = pack.PacketReferenceId;
            return result;

        }
    }
}
