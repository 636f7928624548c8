/*
 * Static helpers that fetch lists and single records from a department web API and fold each
 * outcome into a ReturnedSaveFuncInfoWithValue result. Each list method posts its request model to
 * a fixed endpoint through HttpHelpers.PostToApiByAdminToken with the caller's credentials. It
 * merges the reply into its result with AddReturnedValue and copies the page's Results only when
 * HasError is false. Exceptions are logged through WebErrorLog and stored in the same result
 * instead of being rethrown, so callers check HasError rather than catching. The only shared
 * inputs are the static HttpHelpers.ApiUrl base address and, for the account-tree call,
 * DepClient's stored credentials.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Authentication;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.DepartmentApiModel.RequestModel;
using PacketParser.Entities;

namespace PacketParser.DepartmentApiModel
{
    public class HesabDariClient
    {
        /// <summary>
        /// Returns only the Results list of the page the server sends back. CurrentPage, Pages and
        /// TotalItemCount from PagedResponseModel are dropped here.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<List<WebReception>>> GetAllReceptionAsync(string depUsername, string depPass, RecptionRequestModelcs model)
        {
            // value starts as an empty list, and within this method only the no-error branch below
            // replaces it.
            ReturnedSaveFuncInfoWithValue<List<WebReception>> ret = new ReturnedSaveFuncInfoWithValue<List<WebReception>>() { value = new List<WebReception>() };
            using JaegerMonitor monitor = new();
            try
            {
                ReturnedSaveFuncInfoWithValue<WebResponse<PagedResponseModel<WebReception>>> res = await HttpHelpers.PostToApiByAdminToken<PagedResponseModel<WebReception>, RecptionRequestModelcs>(model, $"{HttpHelpers.ApiUrl}api/Reception/list", depUsername, depPass, ENSource.None);

                // HasError is read after this merge, so the payload is touched only when the call
                // recorded no error.
                ret.AddReturnedValue(res);
                if (!ret.HasError)
                {
                    // If Data is null this throws NullReferenceException, which the catch logs and
                    // stores in ret. If only Results is null, value simply becomes null.
                    ret.value = res.value.Data.Results;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and then stored in ret. The method always returns
                // normally instead of rethrowing.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }

        /// <summary>
        /// Follows the same post, merge and copy flow as GetAllReceptionAsync, against
        /// api/Tafsil/list.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<List<WebTafsil>>> GetAllTafsil(string depUsername, string depPass, TafsilRequestModel model)
        {
            ReturnedSaveFuncInfoWithValue<List<WebTafsil>> ret = new ReturnedSaveFuncInfoWithValue<List<WebTafsil>>() { value = new List<WebTafsil>() };
            using JaegerMonitor monitor = new();
            try
            {
                ReturnedSaveFuncInfoWithValue<WebResponse<PagedResponseModel<WebTafsil>>> res = await HttpHelpers.PostToApiByAdminToken<PagedResponseModel<WebTafsil>, TafsilRequestModel>(model, $"{HttpHelpers.ApiUrl}api/Tafsil/list", depUsername, depPass, ENSource.None);

                ret.AddReturnedValue(res);
                if (!ret.HasError)
                {
                    ret.value = res.value.Data.Results;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }
        /// <summary>
        /// Follows the same flow for payments, against api/Payment/list.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<List<WebPardakht>>> GetAllPardakhtAsync(string depUsername, string depPass, PaymentRequestModelcs model)
        {
            ReturnedSaveFuncInfoWithValue<List<WebPardakht>> ret = new ReturnedSaveFuncInfoWithValue<List<WebPardakht>>() { value = new List<WebPardakht>() };
            using JaegerMonitor monitor = new();
            try
            {
                ReturnedSaveFuncInfoWithValue<WebResponse<PagedResponseModel<WebPardakht>>> res = await HttpHelpers.PostToApiByAdminToken<PagedResponseModel<WebPardakht>, PaymentRequestModelcs>
                    (model, $"{HttpHelpers.ApiUrl}api/Payment/list", depUsername, depPass, ENSource.None);
                ret.AddReturnedValue(res);
                if (!ret.HasError)
                {
                    ret.value = res.value.Data.Results;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }

        /// <summary>
        /// Follows the same flow for orders, against api/Order/list, with full WebOrder rows.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<List<WebOrder>>> GetAllOrderAsync(string depUsername, string depPass, OrderRequestModelcs model)
        {
            ReturnedSaveFuncInfoWithValue<List<WebOrder>> ret = new ReturnedSaveFuncInfoWithValue<List<WebOrder>>() { value = new List<WebOrder>() };
            using JaegerMonitor monitor = new();
            int line = 0;
            try
            {
                ReturnedSaveFuncInfoWithValue<WebResponse<PagedResponseModel<WebOrder>>> res = await HttpHelpers.PostToApiByAdminToken<PagedResponseModel<WebOrder>, OrderRequestModelcs>(model, $"{HttpHelpers.ApiUrl}api/Order/list", depUsername, depPass, ENSource.None);

                ret.AddReturnedValue(res);
                if (!ret.HasError)
                {
                    ret.value = res.value.Data.Results;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}");
                ret.AddReturnedValue(ex);
            }
            return ret;
        }


        /// <summary>
        /// Posts to api/OrderCompact/list, a different endpoint from GetAllOrderAsync, and
        /// deserializes each row as the caller-chosen T.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<List<T>>> GetAllOrderCompactAsync<T>(string depUsername, string depPass, OrderRequestModelcs model)
        {
            ReturnedSaveFuncInfoWithValue<List<T>> ret = new ReturnedSaveFuncInfoWithValue<List<T>>() { value = new List<T>() };
            using JaegerMonitor monitor = new();
            int line = 0;
            try
            {
                ReturnedSaveFuncInfoWithValue<WebResponse<PagedResponseModel<T>>> res =
                    await HttpHelpers.PostToApiByAdminToken<PagedResponseModel<T>, OrderRequestModelcs>(model, $"{HttpHelpers.ApiUrl}api/OrderCompact/list", depUsername,
                            depPass, ENSource.None);

                ret.AddReturnedValue(res);
                if (!ret.HasError)
                {
                    // Because of the null-conditional chain, a missing res, value, Data or Results
                    // gives a null value instead of an exception. In the sibling methods a null
                    // Data would throw into the catch.
                    ret.value = res?.value?.Data?.Results;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}");
                ret.AddReturnedValue(ex);
            }
            return ret;
        }

        /// <summary>
        /// Calls the same api/Reception/list endpoint as GetAllReceptionAsync, and only the row
        /// type differs. T therefore has to fit the JSON that endpoint returns for receptions.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<List<T>>> GetAllReceptionCompactAsync<T>(string depUsername, string depPass, RecptionRequestModelcs model)
        {
            ReturnedSaveFuncInfoWithValue<List<T>> ret = new ReturnedSaveFuncInfoWithValue<List<T>>() { value = new List<T>() };
            using JaegerMonitor monitor = new();
            int line = 0;
            try
            {
                ReturnedSaveFuncInfoWithValue<WebResponse<PagedResponseModel<T>>> res = await HttpHelpers.PostToApiByAdminToken<PagedResponseModel<T>, RecptionRequestModelcs>(model, $"{HttpHelpers.ApiUrl}api/Reception/list", depUsername, depPass, ENSource.None);
                ret.AddReturnedValue(res);
                if (!ret.HasError)
                {
                    ret.value = res.value.Data.Results;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}");
                ret.AddReturnedValue(ex);
            }
            return ret;
        }

        /// <summary>
        /// Shares api/Payment/list with GetAllPardakhtAsync but binds each row to T instead of
        /// WebPardakht.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<List<T>>> GetAllPaymentCompactAsync<T>(string depUsername, string depPass, PaymentRequestModelcs model)
        {
            ReturnedSaveFuncInfoWithValue<List<T>> ret = new ReturnedSaveFuncInfoWithValue<List<T>>() { value = new List<T>() };
            using JaegerMonitor monitor = new();
            int line = 0;
            try
            {
                ReturnedSaveFuncInfoWithValue<WebResponse<PagedResponseModel<T>>> res = await HttpHelpers.PostToApiByAdminToken<PagedResponseModel<T>, PaymentRequestModelcs>(model, $"{HttpHelpers.ApiUrl}api/Payment/list", depUsername, depPass, ENSource.None);
                ret.AddReturnedValue(res);
                if (!ret.HasError)
                {
                    ret.value = res.value.Data.Results;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}");
                ret.AddReturnedValue(ex);
            }
            return ret;
        }
        /// <summary>
        /// Fetches one order by GET, putting the Guid in the path in its default hyphenated form,
        /// e.g. api/Order/3f2504e0-4f89-11d3-9a0c-0305e82c3301. Unlike the list calls, it takes the
        /// source and the cancellation token from the caller.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<T>> GetOrderAsync<T>(string depUsername, string depPass, ENSource source, Guid guidOrder, CancellationToken token)
        {
            // value is not preset here, unlike in the list methods, so it starts as default(T),
            // which is null for reference types.
            ReturnedSaveFuncInfoWithValue<T> ret = new ReturnedSaveFuncInfoWithValue<T>();
            using JaegerMonitor monitor = new();
            try
            {
                ReturnedSaveFuncInfoWithValue<WebResponse<T>> res = await HttpHelpers.GetFromApi<T>($"{HttpHelpers.ApiUrl}api/Order/{guidOrder.ToString()}", depUsername, depPass, source, token);

                ret.AddReturnedValue(res);
                if (!ret.HasError)
                {
                    // The whole Data payload is the result here; there is no paged Results wrapper
                    // for a single order.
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

        /// <summary>
        /// Credentials come from DepClient's static UserName and Pass rather than from parameters,
        /// so those must be set before this is called. depId and hType go out as request
        /// parameters.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<List<WebHesabTreeCompact>>> GetAllHesabtreeCompactAsync(CancellationToken token,
            string depId, HesabType hType = HesabType.All)
        {
            using JaegerMonitor monitor = new();
            ReturnedSaveFuncInfoWithValue<List<WebHesabTreeCompact>> ret = new ReturnedSaveFuncInfoWithValue<List<WebHesabTreeCompact>>() { value = new List<WebHesabTreeCompact>() };

            try
            {
                // The parameters travel as a name-to-value dictionary passed to GetFromApi, not as
                // a posted body model.
                Dictionary<string, string> obj = new();
                obj.Add("UserName", DepClient.UserName);
                obj.Add("Password", DepClient.Pass);
                obj.Add("DepId", depId);
                // The enum goes out as its underlying short number in decimal text, not as its
                // name.
                obj.Add("Htype", ((short)hType).ToString());
                ReturnedSaveFuncInfoWithValue<WebResponse<PagedResponseModel<WebHesabTreeCompact>>> res = await HttpHelpers.GetFromApi<PagedResponseModel<WebHesabTreeCompact>>($"{HttpHelpers.ApiUrl}api/HesabTreeCompact/list", token, 3, obj);

                ret.AddReturnedValue(res);
                if (!ret.HasError)
                {
                    ret.value = res.value.Data.Results;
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
