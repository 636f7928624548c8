/*
 * Data holder for one pending request, implementing IWooPendingRequest. It keeps identifiers, a
 * request type, the target entity's Guid, a user name and password, a string payload, and a
 * description typed as object.
 */
using System;
using PacketParser.Entities.Interfaces;

namespace PacketParser.Entities
{
    public class WebWooPendingRequest : IWooPendingRequest
    {
        public short DepId { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public int Id { get; set; }

        public WooRequestType RequestType { get; set; }

        public Guid EntityGuid { get; set; }

        public object Description { get; set; }

        public string Data { get; set; }
    }
}
