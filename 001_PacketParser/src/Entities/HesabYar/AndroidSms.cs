/*
 * Holds one SMS's sender and text; each instance gets a fresh Guid unless one is assigned.
 */
using System;
using PacketParser.Entities.Interfaces.HesabYar;

namespace PacketParser.Entities.HesabYar
{
    public class AndroidSms : IAndoidSmsEntity
    {
        public string Sender { get; set; }
        public string Message { get; set; }
        public Guid Guid { get; set; } = Guid.NewGuid();

    }
}
