/*
 * Holds labor-law parameters as plain settable properties with no logic; wage and allowance
 * amounts are decimal, while the insurance coefficients are float.
 */
using System;

namespace PacketParser.Attendance.LaborLaw
{
   public class LaborLawDet
    {
        public int Sal { get; set; }
        public decimal DailyWage { get; set; }
        public decimal Bon { get; set; }
        public float CoefficientInsuranceEmployer { get; set; }
        public float CoefficientInsuranceUnemployment { get; set; }
        public float CoefficientInsuranceInsured { get; set; }
        public Int16 DaysOnMonth { get; set; }
        public decimal OvertimeCoefficient { get; set; }
        public decimal HaghMaskan { get; set; }
        public decimal HaghSpouse { get; set; }
        /// <summary>
        /// Both formulas are kept as raw strings, and nothing here parses or checks them.
        /// </summary>
        public string RewardFormul { get; set; }
        public string SevrancePayFormul { get; set; }
    }
}
