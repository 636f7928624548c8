/*
 * Payload holding a list of DeliveryReadModel requests decoded from a packet's contents, together
 * with the connection it arrived on.
 */
using Newtonsoft.Json;
using PacketParser.Entities;
using System;
using System.Collections.Generic;

namespace PacketParser.EventArgs
{
    public class DeliveryReadEventArgs : BaseEventArgs
    {
        public List<DeliveryReadModel> Requests { get; set; }

        public DeliveryReadEventArgs()
        {
        }

        public DeliveryReadEventArgs(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            // Unlike ConnectionEventArgs, this constructor copies no part numbers or reference
            // Guid from the packet, so those keep their default values.
            ConnectionUniqueId = connectionUniqueId;
            Connection = connection;
            Requests = Json.FromJson<List<DeliveryReadModel>>(pack.PacketContents, true);
        }
    }

    /// <summary>
    /// One request entry, made of a Guid, an integer Id and the EntityPart it belongs to.
    /// </summary>
    public class DeliveryReadModel
    {
        public Guid Guid { get; set; }
        public int Id { get; set; }
        public EntityPart Entity { get; set; }
    }

}
