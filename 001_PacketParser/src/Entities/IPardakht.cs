/*
 * Payment header contract. Its totals Sum, SumCheckM, SumCheckSh, SumEnteghal, SumBank and
 * SumNaghd have only getters, so they come from the implementer. Line contracts such as
 * IPardakhtBank and IPardakhtNaghd point back to a header through MasterGuid.
 */
using System;
using PacketParser.Entities.Interfaces;

namespace PacketParser.Entities
{
    public interface IPardakht : Interfaces.IHasGuid, Interfaces.IHasModified, Interfaces.IHasStatus, Interfaces.IHasJustGuid, Interfaces.IHasSanadNo
    {
        bool IsTemp { get; set; }

        ENSource Source { get; set; }

        string AndroidIme { get; set; }

        string CpuSerial { get; set; }

        DateTime Date { get; set; }

        DateTime DateSabt { get; }

        string Description { get; set; }

        string HddSerial { get; set; }

        Guid MoeinGuid { get; set; }

        /// <summary>
        /// TafsilGuid has no setter, unlike MoeinGuid, so callers can assign only the Moein side.
        /// </summary>
        Guid TafsilGuid { get; }

        Guid UserGuid { get; set; }

        string Ip { get; set; }

        bool IsRead { get; set; }

        string LkSerial { get; set; }

        DateTime? TransferDate { get; set; }

        /// <summary>
        /// SanadNo is declared directly here as a plain int, in addition to the IHasSanadNo
        /// interface.
        /// </summary>
        int SanadNo { get; set; }

        SanadSt SanadSt { get; set; }

        string AutoTitle(ENAction act);

        decimal Sum { get; }

        decimal SumCheckM { get; }

        decimal SumCheckSh { get; }

        decimal SumEnteghal { get; }

        decimal SumBank { get; }

        decimal SumNaghd { get; }
    }
}
