/*
 * Guid plus Sender and Message strings only, with no inherited interface.
 */
using System;

namespace PacketParser.Entities.Interfaces.HesabYar
{
    public interface IAndoidSmsEntity
    {
        Guid Guid { get; set; }
        string Sender { get; set; }
        string Message { get; set; }
    }
}
