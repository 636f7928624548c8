/*
 * Mixin adding a Price plus a nullable WageGuid with its Moein and Tafsil Guids and a WagePrice.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting.Khazane
{
    public interface IHasWage
    {
        /// <summary>
        /// Nullable&lt;Guid&gt; is the same type as the Guid? written elsewhere.
        /// </summary>
        Nullable<Guid> WageGuid { get; set; }
        Nullable<Guid> WageMoeinGuid { get; set; }
        Nullable<Guid> WageTafsilGuid { get; set; }
        decimal WagePrice { get; set; }
        decimal Price { get; set; }
    }
}
