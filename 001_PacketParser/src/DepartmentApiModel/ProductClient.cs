/*
 * Fetches product groups and products from the department web API and wraps each outcome in a
 * ReturnedSaveFuncInfoWithValue result. Each of the three static methods opens a JaegerMonitor
 * that is disposed when the method returns. Each then calls HttpHelpers with the caller's
 * department credentials and copies the payload into the result only when the response carried no
 * error. On an exception, the method logs it through WebErrorLog and records it in the result
 * instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.DepartmentApiModel.RequestModel;

namespace PacketParser.DepartmentApiModel
{
    public class ProductClient
    {
        public static async Task<ReturnedSaveFuncInfoWithValue<List<WebPrdGroup>>> GetAllPrdGroupAsync(string pUserDep , string pUserDepPassword  , ENSource source, CancellationToken token)
        {
            var ret = new ReturnedSaveFuncInfoWithValue<List<WebPrdGroup>>();
            using var monitor = new JaegerMonitor();
            try
            {
                // Asks for page 1 with a page size of 10000, so only the groups that fit on that
                // single page come back; the paged wrapper is unpacked to its Results list below.
                var apiProdGroupListRes = await HttpHelpers.GetFromApi<PagedResponseModel<WebPrdGroup>>($"{HttpHelpers.ApiUrl}api/ProductGroup/list?PageSize=10000&Page=1" , pUserDep, pUserDepPassword , source  , token);
                if (!ret.AddReturnedValue(apiProdGroupListRes).HasError)
                {
                    ret.value = apiProdGroupListRes.value.Data.Results;
                    
                }

            }
            catch (Exception exception)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exception);
              ret.AddError(exception.Message);                
            }

            return ret;
        }

        public static async Task<ReturnedSaveFuncInfoWithValue<WebProduct>> GetProductAsync(string depUsername, string depPass, ENSource source, Guid guidOrder, CancellationToken token)
        {
            var ret = new ReturnedSaveFuncInfoWithValue<WebProduct>();
            using var monitor = new JaegerMonitor();
            try
            {
                var Products = await HttpHelpers.GetFromApi<WebProduct>
                    ($"{HttpHelpers.ApiUrl}api/Product/{guidOrder.ToString()}" , depUsername, depPass , source, token);

                if (!ret.AddReturnedValue(Products).HasError)
                {
                    // The single-product endpoint returns the entity directly in Data, unlike the
                    // two list calls, which read Data.Results.
                    ret.value = Products.value.Data;
                    
                }
            }
            catch (Exception exception)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exception);
                // Unlike the other two methods, this adds the exception object itself to the
                // result rather than only its message.
                ret.AddReturnedValue(exception);
            }

            return ret;

        }

        public static async Task<ReturnedSaveFuncInfoWithValue<List<WebProduct>>> GetAllAsync(string pUserDep, string pPass, ProductRequestModel model , CancellationToken token)
        {
            var ret = new ReturnedSaveFuncInfoWithValue<List<WebProduct>>();
            using var monitor = new JaegerMonitor();
            try
            {
                // Posts the filter model through the admin-token request with ENSource.None as the
                // source; the product list is then read from Data.Results.
                var productRes = await HttpHelpers.PostToApiByAdminToken<PagedResponseModel<WebProduct>, ProductRequestModel> (model , $"{HttpHelpers.ApiUrl}api/Product/list", pUserDep, pPass  , source: ENSource.None);
                if (!ret.AddReturnedValue(productRes).HasError)
                {
                
                    ret.value = productRes.value.Data.Results;
                
                
                }

            }
            catch (Exception exception)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exception);

                ret.AddError(exception.Message);
            }

            return ret;
        }

        
    }
}
