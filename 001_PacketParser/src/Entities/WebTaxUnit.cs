/*
 * Fetches the list of tax units from the web API's TaxUnit/GetAll endpoint. Any API error or
 * exception yields an empty list, never null.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PacketParser.BusinessLayer;
namespace PacketParser.Entities
{
    public class WebTaxUnit
    {
        /// <summary>
        /// This field is built once, when the type is first used, so a later change to
        /// HttpHelpers.ApiUrl is not seen here.
        /// </summary>
        private static string apiUrl = HttpHelpers.ApiUrl + "TaxUnit/";
        public Guid Guid { get; set; }
        public string Name { get; set; }
        public int Code { get; set; }

        public async static Task<List<WebTaxUnit>> GetAllAsync(CancellationToken token = default)
        {
            List<WebTaxUnit> _list = new List<WebTaxUnit>();
            try
            {

                var result = await HttpHelpers.GetFromApi<List<WebTaxUnit>>(apiUrl + "GetAll", token);
                if (result.HasError)
                {
                    return _list;
                }
                _list = result.value?.Data ?? new List<WebTaxUnit>();
            }
            catch (Exception e)
            {
                Serilog.Log.Error(e, "");
            }
            return _list;
        }
    }
}
