/*
 * Declares the property set of an employment contract. It covers links to other records (ID, No,
 * PersonId, CompanyId, ShiftId, JobId and the nullable short ids) and contract dates. It also
 * holds pay amounts as decimals, leave values and insurance account text pairs with float factors.
 * Enum options select insurance and tax handling. Every member except IsTemp has both getter and
 * setter, so callers can fill an instance field by field.
 */
using System;
using PacketParser.Entities.Attendance;

namespace PacketParser.Attendance.InterFaces
{
    /// <summary>
    /// An employment contract. Members as implemented by WebAttContract.
    /// </summary>
    public interface IContract
    {
        string JsonGharardadDet { get; set; }
        int ID { get; set; }
        string No { get; set; }
        string Peyvast { get; set; }
        DateTime DateM { get; set; }
        int PersonId { get; set; }
        short CompanyId { get; set; }
        short ShiftId { get; set; }
        string Description { get; set; }
        /// <summary>
        /// The DateTime start and finish and their string forms are separately settable, so nothing
        /// in this interface keeps each pair in step.
        /// </summary>
        DateTime DateStartM { get; set; }
        DateTime DateFinishM { get; set; }
        string DateStartCalture { get; set; }
        string DateFinishCalture { get; set; }
        /// <summary>
        /// Nullable, so a contract can have no JobId; the nullable shorts below behave the same
        /// way.
        /// </summary>
        int? JobId { get; set; }
        bool Married { get; set; }
        short CountChild { get; set; }
        short GharardadStatus { get; set; }
        short? PartId { get; set; }
        short? RecruitmentSt { get; set; }
        short? RecruitmentType { get; set; }
        short? PlaceId { get; set; }
        short? BankType { get; set; }
        short? BankId { get; set; }
        string BankNo { get; set; }
        string ShabaNo { get; set; }
        short SalaryType { get; set; }
        /// <summary>
        /// All money values are decimal.
        /// </summary>
        decimal SalaryOneHour { get; set; }
        decimal SalaryOneDay { get; set; }
        decimal SalaryOneMonth { get; set; }
        decimal SalaryPrice { get; set; }
        decimal PriceOverTime { get; set; }
        decimal PriceOverTime2 { get; set; }
        decimal PriceOverTime3 { get; set; }
        decimal PriceNight { get; set; }
        decimal PriceNobatKari1 { get; set; }
        decimal PriceNobatKari2 { get; set; }
        decimal PriceNobatKari3 { get; set; }
        decimal PriceHoliday { get; set; }
        decimal PriceTatil { get; set; }
        decimal PriceJarime { get; set; }
        decimal PriceLeave { get; set; }
        decimal PriceAbsent { get; set; }
        decimal PriceMission { get; set; }
        decimal PriceLowTime { get; set; }
        decimal PriceLowTime2 { get; set; }
        decimal PriceLowTime3 { get; set; }
        /// <summary>
        /// LeaveDays and LeaveSaved are double, allowing fractions of a day, while LeaveMinutes is
        /// a short.
        /// </summary>
        double LeaveDays { get; set; }
        double LeaveSaved { get; set; }
        short LeaveMinutes { get; set; }
        short Sanavat { get; set; }
        short GroupSanavat { get; set; }
        bool IsHeadFamily { get; set; }
        string MoeenEmployerInsurance { get; set; }
        string TafsilEmployerInsurance { get; set; }
        /// <summary>
        /// The Zarib values are float, unlike the decimal money fields.
        /// </summary>
        float ZaribEmployerInsurance { get; set; }
        string MoeenInsuredInsurance { get; set; }
        string TafsilInsuredInsurance { get; set; }
        float ZaribInsuredInsurance { get; set; }
        string MoeenUnemploymentInsurance { get; set; }
        string TafsilUnemploymentInsurance { get; set; }
        bool IsCheckoutVacation { get; set; }
        float ZaribUnemploymentInsurance { get; set; }
        /// <summary>
        /// Both options are enums from PacketParser.Entities.Attendance.
        /// </summary>
        InsuranceGharadadEnumType InsuranceOption { get; set; }
        TaxGharadadEnumType TaxOption { get; set; }
        decimal SumMazaya { get; set; }
        decimal SumKosorat { get; set; }
        decimal SumHoghMazaya { get; set; }
        /// <summary>
        /// Get-only, so each implementing class decides the value and callers cannot set it through
        /// this interface.
        /// </summary>
        bool IsTemp { get; }
    }
}
