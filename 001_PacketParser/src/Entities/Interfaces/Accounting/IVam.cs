/*
 * Contract for a record with an Int32 Id2, decimal Zarib and Sum, DateM, Date1 and Date2, required
 * Vam and Seporde Moein and Tafsil Guids, and nullable PardakhtGuid and AghsatGuid.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{


    public interface IVam : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        Int32 Id2 { get; set; }
        decimal Zarib { get; set; }
        string Description { get; set; }
        DateTime DateM { get; set; }
        Guid? PardakhtGuid { get; set; }
        Guid VamMoeinGuid { get; set; }

        
        Guid VamTafsilGuid { get; set; }
        Guid SepordeTafsilGuid { get; set; }
        Guid SepordeMoeinGuid { get; set; }
        Guid? AghsatGuid { get; set; }
        decimal Sum { get; set; }

        /// <summary>
        /// The four ZamenGuid slots are each nullable, so any of them may be empty, and the
        /// interface allows at most four.
        /// </summary>
        Guid? ZamenGuid1 { get; set; }
        Guid? ZamenGuid2 { get; set; }
        Guid? ZamenGuid3 { get; set; }
        Guid? ZamenGuid4 { get; set; }

        DateTime Date1 { get; set; }
        DateTime Date2 { get; set; }
    }
}
