/*
 * Declares a reception header with Date and DateSabt, UserGuid and MoeinGuid links, device
 * identifiers, payment method, dependency type and an optional TransferDate. It gets sanad-number
 * support from IHasSanadNo along with the guid, modified and status interfaces.
 */
namespace PacketParser.Entities
{
    using Interfaces;
    using System;
    public interface IReception : IHasGuid, IHasModified, IHasStatus, IHasJustGuid, IHasSanadNo
    {
        /// <summary>
        /// Nullable, so it holds three states: true, false and null.
        /// </summary>
        bool? DeliveryStatus { get; set; }

        bool IsChecked { get; set; }
        ENSource Source { get; set; }
        bool IsTemp { get; set; }
        string AndroidIme { get; set; }
        string CpuSerial { get; set; }
        DateTime Date { get; set; }
        DateTime DateSabt { get; set; }
        string Description { get; set; }
        string HddSerial { get; set; }
        Guid UserGuid { get; set; }
        Guid MoeinGuid { get; set; }
        string Ip { get; set; }
        string LkSerial { get; set; }
        short SanadSt { get; set; }
        /// <summary>
        /// Sum and the four per-method sums are get-only here, so code using this interface can
        /// read the totals but cannot assign them.
        /// </summary>
        decimal Sum { get; }
        decimal SumNaghd { get; }
        decimal SumBank { get; }
        decimal SumCheck { get; }
        decimal SumEnteghal { get; }
        PaymentMethod PaymentMethod { get; set; }
        DependencyType DependencyType { get; set; }
        DateTime? TransferDate { get; set; }
        Guid TafsilGuid { get; }
    }
}
