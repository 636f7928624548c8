/*
 * Number held for a TafsilGuid: OriginalNumber and Title are settable, while CalcedNumber and
 * Prefix are getter-only for implementations to supply.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface ITafsilNumbers
    {
        Guid TafsilGuid { get; set; }
        Int64 OriginalNumber { get; set; }
        Int64 CalcedNumber { get; }
        Int16 Prefix { get; }
        string Title { get; set; }
    }
}
