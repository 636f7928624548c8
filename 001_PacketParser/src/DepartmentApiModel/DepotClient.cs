/*
 * Reads depots from the API using department credentials. GetAllDepotAsync fetches a paged list
 * and returns only its Results. GetDepotAsync fetches a single depot by GUID. Both merge the HTTP
 * outcome into the result, read the payload only when there is no error, and log exceptions
 * instead of throwing them.
 */
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.DepartmentApiModel
{
    public class DepotClient
    {
        public static async Task<ReturnedSaveFuncInfoWithValue<List<PacketParser.Entities.WebDepot>>> GetAllDepotAsync(string pUserDep, string pUserDepPassword,
            ENSource source, CancellationToken token)
        {
            using JaegerMonitor solutionHome = new JaegerMonitor();
            ReturnedSaveFuncInfoWithValue<List<PacketParser.Entities.WebDepot>> ret = new ReturnedSaveFuncInfoWithValue<List<PacketParser.Entities.WebDepot>>();
            try
            {
                // Requests page 1 with a page size of 10000 in one call, so at most 10000 depots
                // come back.
                var res = await HttpHelpers.GetFromApi<PagedResponseModel<Entities.WebDepot>>(HttpHelpers.ApiUrl + "api/Depot/list?PageSize=10000&Page=1"
                    , pUserDep, pUserDepPassword, source, token);
                ret.AddReturnedValue(res);
                if(!ret.HasError)
                ret.value = res.value.Data.Results;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // Here the exception is recorded only as its message, tagged with this method's
                // name, instead of as the exception itself.
                ret.AddError(EnSystem.Logistic, ex.Message, "GetAllDepotAsync");
            }
            return ret;
        }

        public static async Task<ReturnedSaveFuncInfoWithValue<WebDepot>> GetDepotAsync(string depUsername, string depPass, ENSource source,
            Guid guidOrder, CancellationToken token)
        {
            ReturnedSaveFuncInfoWithValue<WebDepot> ret = new ReturnedSaveFuncInfoWithValue<WebDepot>();
            using JaegerMonitor solutionHome = new JaegerMonitor();
            try
            {
                // The GUID is appended to the path in its default hyphenated string form.
                var res = await HttpHelpers.GetFromApi<WebDepot>(HttpHelpers.ApiUrl + "api/Depot/" + guidOrder, depUsername, depPass, source, token);
                ret.AddReturnedValue(res);
                if (!ret.HasError)
                {
                    ret.value = res.value.Data;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }
    }
}
