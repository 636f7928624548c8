/*
 * A plain data holder for one contract that implements IContract. Its properties cover the
 * contract's identity, its dates in two forms, links to the person, company and shift, bank
 * details, pay rates, leave balances, insurance and tax settings, and totals. The class has no
 * logic, so whoever fills it decides what the values mean and how they agree. IsTemp is the only
 * computed member, and it always reports false.
 */
using PacketParser.Attendance.InterFaces;
using PacketParser.Entities.Attendance;

namespace PacketParser.Entities.Attendance
{
    /// <summary>
    /// Every member except IsTemp is an auto-property with no validation, so any combination of
    /// values, including nulls in the string fields, can be stored.
    /// </summary>
    public class WebAttContract : IContract
    {
        public string JsonGharardadDet { get; set; }

        public int ID { get; set; }

        public string No { get; set; }

        public string Peyvast { get; set; }

        public System.DateTime DateM { get; set; }

        public int PersonId { get; set; }

        public short CompanyId { get; set; }

        public short ShiftId { get; set; }


        public string Description { get; set; }

        /// <summary>
        /// The start and finish dates are kept twice, as DateTime here and as the DateStartCalture
        /// and DateFinishCalture strings below. Nothing in the class keeps the two forms in step,
        /// so a caller that changes one must change the other.
        /// </summary>
        public System.DateTime DateStartM { get; set; }

        public System.DateTime DateFinishM { get; set; }

        public string DateStartCalture { get; set; }

        public string DateFinishCalture { get; set; }

        /// <summary>
        /// The nullable ids here and below (JobId, PartId, RecruitmentSt and the rest) can be null
        /// to mean no value, unlike CompanyId and ShiftId, which always hold a number.
        /// </summary>
        public int? JobId { get; set; }

        public bool Married { get; set; }


        public short CountChild { get; set; }

        public short GharardadStatus { get; set; }

        public short? PartId { get; set; }

        public short? RecruitmentSt { get; set; }

        public short? RecruitmentType { get; set; }

        public short? PlaceId { get; set; }

        public short? BankType { get; set; }


        public short? BankId { get; set; }


        public string BankNo { get; set; }

        public string ShabaNo { get; set; }

        public short SalaryType { get; set; }

        /// <summary>
        /// The hourly, daily and monthly rates and SalaryPrice are independent properties, and
        /// nothing here derives one from another.
        /// </summary>
        public decimal SalaryOneHour { get; set; }

        public decimal SalaryOneDay { get; set; }

        public decimal SalaryOneMonth { get; set; }

        public decimal SalaryPrice { get; set; }

        public decimal PriceOverTime { get; set; }

        public decimal PriceOverTime2 { get; set; }

        public decimal PriceOverTime3 { get; set; }
        public decimal PriceNight { get; set; }

        public decimal PriceNobatKari1 { get; set; }

        public decimal PriceNobatKari2 { get; set; }

        public decimal PriceNobatKari3 { get; set; }


        public decimal PriceHoliday { get; set; }

        public decimal PriceTatil { get; set; }

        public decimal PriceJarime { get; set; }

        public decimal PriceLeave { get; set; }

        public decimal PriceAbsent { get; set; }
        public decimal PriceMission { get; set; }

        public decimal PriceLowTime { get; set; }

        public decimal PriceLowTime2 { get; set; }

        public decimal PriceLowTime3 { get; set; }

        public double LeaveDays { get; set; }

        public double LeaveSaved { get; set; }

        /// <summary>
        /// LeaveMinutes is a short, so it holds at most 32767 minutes, while LeaveDays and
        /// LeaveSaved are doubles and can hold fractions.
        /// </summary>
        public short LeaveMinutes { get; set; }

        public short Sanavat { get; set; }

        public short GroupSanavat { get; set; }
        public bool IsHeadFamily { get; set; }

        public string MoeenEmployerInsurance { get; set; }

        public string TafsilEmployerInsurance { get; set; }

        public float ZaribEmployerInsurance { get; set; }

        public string MoeenInsuredInsurance { get; set; }

        public string TafsilInsuredInsurance { get; set; }

        public float ZaribInsuredInsurance { get; set; }

        public string MoeenUnemploymentInsurance { get; set; }

        public string TafsilUnemploymentInsurance { get; set; }

        public bool IsCheckoutVacation { get; set; }

        public float ZaribUnemploymentInsurance { get; set; }

        public InsuranceGharadadEnumType InsuranceOption { get; set; }

        public TaxGharadadEnumType TaxOption { get; set; }

        public decimal SumMazaya { get; set; }

        public decimal SumKosorat { get; set; }

        public decimal SumHoghMazaya { get; set; }
        /// <summary>
        /// This is expression-bodied with no setter, so every instance reports false and it cannot
        /// be changed.
        /// </summary>
        public bool IsTemp => false;
    }
}
