/*
 * Holds one order's tax-service status and fetches a department's orders from a web API.
 */
using PacketParser.Assistance;
using PacketParser.Entities;
using Serilog;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.Entities.Accounting.TaxService
{
    public class TaxOrder
    {
        public string ClientId { get; set; }
        public int OrderId { get; set; }
        public Guid OrderGuid { get; set; }
        public string Message { get; set; }
        public string RefrencedId { get; set; }
        public string UId { get; set; }
        public EnTaxResult Status { get; set; }
        /// <summary>
        /// Read-only display text for Status.
        /// </summary>
        public string StatusDisplay { get { return Utilities.GetDisplay(Status); } }
        public string InternaleSerial { get; set; }

        /// <summary>
        /// Sends depId in a request header named DepId, waiting up to 30 seconds by default, and
        /// returns the Data list from the reply. Any exception is logged and yields null, so
        /// callers must handle a null result.
        /// </summary>
        public static async Task<List<TaxOrder>> GetByDepIdAsync(short depId, CancellationToken token, string url = "http://taxservice.example/taxorder/getbydepid",
            int timeOut = 30000)
        {
            var parameters = new Dictionary<string, string>()
            {
                { "DepId",depId.ToString() }
            };
            try
            {
                var res = await HttpHelpers.GetFromApi<List<TaxOrder>>(url, token, headers: parameters, timeOutMilliSeconds: timeOut);
                return res.value.Data;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "");
                return null;
            }
        }
    }
}
