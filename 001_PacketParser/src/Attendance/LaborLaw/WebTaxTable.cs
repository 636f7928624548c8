/*
 * Represents one income-tax bracket: a price range, its percentage and initial value, and the
 * dates it is valid. It can also download every bracket from the web service through the same API
 * base as the labor-law parameters, using the GetTaxTableNew endpoint.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PacketParser.Attendance.InterFaces;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
// ReSharper disable UnusedMember.Global

namespace PacketParser.Attendance.LaborLaw
{
    [Serializable]
    public class WebTaxTable : Serializable<WebTaxTable>,ITaxTable
    {
        /// <summary>
        /// Built once from the shared API base when the class is first used.
        /// </summary>
        private static string _url = HttpHelpers.ApiUrl + "LaborLawNew/";

        public DateTime Modified { get; set; }

        /// <summary>
        /// Each new instance gets a fresh Guid, and a caller can overwrite it through the setter.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();

        public short Year { get; set; }

        private string _description = "";
        public string Description
        {
            get => _description;
            // Non-null text goes through Text.FixString. Null input, or a null result from
            // FixString, becomes an empty string, so Description never returns null.
            set => _description = (value != null ? Text.FixString(value) : null) ?? "";
        }

        public DateTime StartDateM { get; set; }

        public string StartDateSh { get; set; }

        public DateTime EndDateM { get; set; }

        public string EndDateSh { get; set; }

        public decimal FromPrice { get; set; }

        public decimal ToPrice { get; set; }

        public decimal TaxPercentage { get; set; }

        public decimal InitialValue { get; set; }

        /// <summary>
        /// New brackets start with Status true unless a caller sets it otherwise.
        /// </summary>
        public bool Status { get; set; } = true;

        public static Task<ReturnedSaveFuncInfoWithValue<WebResponse<List<WebTaxTable>>>> GetFromApi(CancellationToken token)
        {
            return HttpHelpers.GetFromApi<List<WebTaxTable>>(_url + "GetTaxTableNew", token, 1, null, 30000);
        }
    }
}
