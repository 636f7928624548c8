/*
 * Declares a read model of a customer cheque with bank, price, ENUMCheck status, sanad, cheque and
 * outcome dates, place, number, account, A2re flag, PoshtNomreh and linked guids.
 */
namespace PacketParser.Entities
{
    using Interfaces;
    using System;
    public interface IViewCheckM : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        string BankName { get; set; }
        decimal Price { get; set; }
        ENUMCheck Status { get; set; }
        DateTime DateSanadM { get; set; }
        DateTime DateCheckM { get; set; }
        DateTime DateBargashtORVosolM { get; set; }
        string DateToPlace { get; set; }
        string Place { get; set; }
        string Description { get; set; }
        string Number { get; set; }
        Guid GuidSanad { get; set; }
        Guid PardakhtGuid { get; set; }
        bool Personal { get; set; }
        string HesabNum { get; set; }
        bool Aval2re { get; set; }
        long PoshtNomreh { get; set; }
        Guid VisitorGuid { get; set; }
        /// <summary>
        /// Unlike in IReceptionCheck, VisitorGuid and PardazandeTafsilGuid are non-nullable here,
        /// so they cannot hold null.
        /// </summary>
        Guid PardazandeTafsilGuid { get; set; }
        bool IsEnteghali { get; set; }
    }
}
