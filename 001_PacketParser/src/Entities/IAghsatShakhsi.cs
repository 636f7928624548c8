/*
 * Property contract extending the same four base interfaces, adding Guid links, dates, a decimal
 * amount, a source and change tracking.
 */
using System;
using PacketParser.Entities.Interfaces;

namespace PacketParser.Entities
{
    public interface IAghsatShakhsi : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        int ID2 { get; set; }
        Guid TafsilGuid { get; set; }
        Guid MoeinGuid { get; set; }



        string Description { get; set; }
        DateTime DateSarResid { get; set; }
        DateTime DateM { get; set; }
        Guid UserGuid { get; set; }
        /// <summary>
        /// PardakhtGuid is nullable, unlike TafsilGuid, MoeinGuid and UserGuid.
        /// </summary>
        Guid? PardakhtGuid { get; set; }
            
        decimal Price { get; set; }
        /// <summary>
        /// ChangeStatus uses EntityChangeSt, whose default is None (0) until it is set to New,
        /// Edited or Deleted.
        /// </summary>
        EntityChangeSt ChangeStatus { get; set; }

        ENSource Source { get; set; }
    }
}
