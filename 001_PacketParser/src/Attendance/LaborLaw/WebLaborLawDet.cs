/*
 * Carries one year's wage and insurance parameters and fetches the whole list of them from the web
 * service. GetFromApi is static, so no instance is needed; it adds the GetDetNew endpoint to the
 * shared API base and lets HttpHelpers.GetFromApi read the reply as WebLaborLawDet items.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PacketParser.BusinessLayer;
using PacketParser.Entities;

namespace PacketParser.Attendance.LaborLaw
{
    public class WebLaborLawDet : Serializable<WebLaborLawDet>
    {
        /// <summary>
        /// Built once, when the class is first used, so a later change to HttpHelpers.ApiUrl is not
        /// seen here.
        /// </summary>
        private static readonly string Url = HttpHelpers.ApiUrl + "LaborLawNew/";

        public short Sal { get; set; }

        public decimal DailyWage { get; set; }

        public decimal Bon { get; set; }

        public float CoefficientInsuranceEmployer { get; set; }

        public float CoefficientInsuranceUnemployment { get; set; }

        public float CoefficientInsuranceInsured { get; set; }

        public short DaysOnMonth { get; set; }

        public decimal OvertimeCoefficient { get; set; }

        public decimal HaghMaskan { get; set; }

        public decimal HaghSpouse { get; set; }

        public string RewardFormul { get; set; }

        public string SevrancePayFormul { get; set; }

        /// <summary>
        /// The list comes wrapped in WebResponse, which is wrapped again in
        /// ReturnedSaveFuncInfoWithValue; the token is passed on so the caller can cancel the
        /// request.
        /// </summary>
        public static Task<ReturnedSaveFuncInfoWithValue<WebResponse<List<WebLaborLawDet>>>> GetFromApi(CancellationToken token)
        {
            return HttpHelpers.GetFromApi<List<WebLaborLawDet>>(Url + "GetDetNew", token, 3, null, 15000);
        }
    }
}
