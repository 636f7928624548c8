/*
 * Describes one wage rule: its name, type and calculation method, an amount that is either a price
 * or a percent, transaction bounds and a master type. Display strings are derived from those
 * values. GetAllWagesAsync fetches the full list from an HTTP API and returns null instead of
 * throwing when the call fails.
 */
using PacketParser.Entities.Interfaces.Global;
using Serilog;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.Entities
{
    public class WebWage : IWage
    {
        public string Name { get; set; }

        public EnWageType Type { get; set; }

        public string TypeForDispaly
        {
            get
            {
                return Type.GetDisplay();
            }
        }

        public EnWageCalculationMethod CalculationMethod { get; set; }

        public string CalcutationMethodForDisplay
        {
            get
            {
                return CalculationMethod.GetDisplay();
            }
        }

        public decimal PriceOrPercent { get; set; }

        public string PriceOrPercentForDisplay
        {
            get
            {
                // The zero calculation method formats the amount with digit grouping and no
                // decimals, e.g. 1234 as "1,234" under an English culture. Any other method keeps
                // the decimals and swaps the dot for a slash, e.g. 12.5 as "12/5".
                if (CalculationMethod == 0)
                {
                    return PriceOrPercent.ToString("N0");
                }
                else
                {
                    return PriceOrPercent.ToString().Replace(".", "/");
                }
            }
        }

        public decimal MinTransaction { get; set; }

        public decimal MaxTransaction { get; set; }

        public DateTime Modified { get; set; } = DateTime.Now;

        public bool Status { get; set; } = true;

        public EnKhazaneMaster MasterType { get; set; }

        public Guid Guid { get; set; }

        /// <summary>
        /// History Api for Wage
        /// </summary>
        public static async Task<List<WebWage>> GetAllWagesAsync(string url = "http://wages.example/webwage/getallwage", CancellationToken token = default, int timeOutMiliseconds = 15 * 1000)
        {
            try
            {
                // The timeout defaults to 15 seconds, and the token lets callers cancel the
                // request early.
                var ret = await HttpHelpers.GetFromApi<List<WebWage>>(url, token, timeOutMilliSeconds: timeOutMiliseconds);
                // An API error gives null, and so does any exception, which is logged through
                // Serilog. Callers cannot tell the two cases apart from the result.
                if (ret.HasError) return null;
                return ret.value.Data;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "");
            }
            return null;
        }
    }
}
