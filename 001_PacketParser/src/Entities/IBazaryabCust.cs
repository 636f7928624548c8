/*
 * Link record with its own Guid property and no base interface; all four Guid values are
 * non-nullable.
 */
using System;

namespace PacketParser.Entities
{
    public interface IBazaryabCust
    {
        Guid BazaryabGuid { get; set; }

        Guid CustGuid { get; set; }

        string Description { get; set; }

        Guid Guid { get; set; }

        Guid MantagheGuid { get; set; }
    }
}
