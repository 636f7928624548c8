/*
 * Wraps a payload of type T with a Guid token.
 */
using System;

namespace PacketParser.Entities
{
    public class WebServiceRequest<T>:Serializable<T>
    {
        public Guid Token { get; set; }
        public T ConnectionData { get; set; }
    }
}
