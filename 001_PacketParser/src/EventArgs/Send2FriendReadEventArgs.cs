/*
 * Read request argument holding a modification time, filled from a packet.
 */
using PacketParser.Entities;
using System;

namespace PacketParser.EventArgs
{
    public class Send2FriendReadEventArgs : BaseEventArgs
    {
        public DateTime Modified { get; set; }
        public Send2FriendReadEventArgs()
        {

        }
        /// <summary>
        /// The packet contents are read as a single JSON DateTime into Modified; the connection id
        /// and connection are copied from the arguments.
        /// </summary>
        public Send2FriendReadEventArgs(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            ConnectionUniqueId = connectionUniqueId;
            Modified = Json.FromJson<DateTime>(pack.PacketContents);
            Connection = connection;
        }

        /// <summary>
        /// Renders the whole object as JSON, including its inherited public members.
        /// </summary>
        public override string ToString()
        {
            return Json.ToStringJson(this);
        }
    }
}
