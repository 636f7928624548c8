/*
 * Queries customers, compact customers and customer groups from the department API through
 * HttpHelpers, using department credentials supplied by the caller. The three list methods expect
 * a paged response and unwrap value.Data.Results, falling back to an empty list when any link in
 * that chain is null. An error from the helper is merged into the result as DepError and ends the
 * method early, while exceptions are logged and folded into the result. Each list call runs inside
 * a JaegerMonitor that closes when the method returns.
 */
using Newtonsoft.Json;

using PacketParser.BusinessLayer;
using PacketParser.DepartmentApiModel.RequestModel;
using PacketParser.Entities;

using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.DepartmentApiModel
{
    public class CustomerClient
    {
        /// <summary>
        /// Posts the request model as the filter body to the compact customer list endpoint. Only
        /// the Results of the page the server returns are kept, and the paging fields are dropped.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<List<WebCusCompact>>> GetAllCustomerCompact(string DepUsername, string DepPass
            , CustomerRequestModel Model, CancellationToken token)
        {
            var ret = new ReturnedSaveFuncInfoWithValue<List<WebCusCompact>>()
            {
                value = new List<WebCusCompact>()
            };
            using var MonitorWithoutOp = new JaegerMonitor("GetAllCustomerCompact",
                 "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\DepartmentApiModel\\CustomerClient.cs", 60000);
            try
            {
                string uri = HttpHelpers.ApiUrl + "api/CustomerCompact/list";
                var res1 = await HttpHelpers.PostToApi<PagedResponseModel<WebCusCompact>, CustomerRequestModel>(Model, uri, DepUsername, DepPass);

                if (res1.HasError)
                {
                    ret.AddReturnedValue(res1, ReturnedState.DepError);
                    return ret;
                }

                // The null-conditional chain covers a missing body, Data or Results, so a reply
                // whose Data is null yields an empty list rather than null.
                ret.value = res1.value?.Data?.Results ?? new List<WebCusCompact>();

            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            return ret;
        }

        /// <summary>
        /// Fetches customer groups with a GET using the fixed query PageSize=10000&amp;Page=1, so
        /// only the first page is requested. If the server holds more than 10000 groups, the rest
        /// are not returned.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<List<WebCusGroup>>> GetAllCusGroupAsync(string DepUsername
            , string DepPass, ENSource source, CancellationToken token)
        {
            var ret = new ReturnedSaveFuncInfoWithValue<List<WebCusGroup>>()
            {
                value = new List<WebCusGroup>()
            };
            using var MonitorWithoutOp = new JaegerMonitor("GetAllCusGroupAsync",
                 "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\DepartmentApiModel\\CustomerClient.cs", 60000);
            try
            {

                var res1 = await HttpHelpers.GetFromApi<PagedResponseModel<WebCusGroup>>(
                    HttpHelpers.ApiUrl + "api/CustomerGroup/list?PageSize=10000&Page=1", DepUsername, DepPass, source, token);

                if (res1.HasError)
                {
                    ret.AddReturnedValue(res1, ReturnedState.DepError);
                    return ret;
                }

                ret.value = res1.value?.Data?.Results ?? new List<WebCusGroup>();
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            return ret;
        }

        /// <summary>
        /// Follows the same flow as GetAllCustomerCompact, but against the full customer list
        /// endpoint, and returns WebCus entries.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<List<WebCus>>> GetAllCustomerAsync(string DepUsername, string DepPass
            , CustomerRequestModel Model, CancellationToken token)
        {
            var ret = new ReturnedSaveFuncInfoWithValue<List<WebCus>>()
            {
                value = new List<WebCus>()
            };
            using var MonitorWithoutOp = new JaegerMonitor("GetAllCustomerAsync",
                 "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\DepartmentApiModel\\CustomerClient.cs", 60000);
            try
            {
                string uri = HttpHelpers.ApiUrl + "api/Customers/list";
                var res1 = await HttpHelpers.PostToApi<PagedResponseModel<WebCus>, CustomerRequestModel>(Model, uri, DepUsername, DepPass);

                if (res1.HasError)
                {
                    ret.AddReturnedValue(res1, ReturnedState.DepError);
                    return ret;
                }

                ret.value = res1.value?.Data?.Results ?? new List<WebCus>();

            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            return ret;
        }

        /// <summary>
        /// Returns the helper's result unchanged, with the Guid embedded in the path. There is no
        /// try/catch, monitor or DepError tagging here, so any exception the helper throws reaches
        /// the caller. The value is the WebResponse wrapper rather than the bare customer.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<WebResponse<WebCus>>> GetCustomerAsync(
            Guid CusGuid, string depUserName, ENSource source, string depPass)
        {
            return await HttpHelpers.GetFromApi<WebCus>(
                      HttpHelpers.ApiUrl + $"api/Customers/{CusGuid}", depUserName, depPass, source);
        }
    }
}
